/*
 * Destroys its own game object destroyDelay seconds after Start, using a coroutine that waits and
 * then calls Destroy.
 */
using UnityEngine;
using System.Collections;

public class DelayedDestroyController : MonoBehaviour {
	public float destroyDelay = 2.5f;
	
	// Use this for initialization
	void Start () {
		StartCoroutine( DelayedDestroy() );	
	}
	
	protected IEnumerator DelayedDestroy(){
		yield return new WaitForSeconds( destroyDelay );
		Destroy( gameObject );
	}
}
