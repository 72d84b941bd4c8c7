/*
 * Builds the behaviour-tree node that drives a home-scene character, and tears the character down
 * on death. The node is a sequence of HomeAI.AIRun, HomeAI.AISpecial and HomeAI.AIWait, in that
 * order. The wait length is drawn once when the node is built, anywhere from 1.0 to 3.5 seconds.
 */
using UnityEngine;
using System;


public class HomeObjectAI : MonoBehaviour {

    public player.Model MyHeroModel = null;

	// Use this for initialization
	void Start () {
	
    }

    public battleAI.AIBaseNode CreateHomeAINode(string idPlayer)
    {
        HomeAIObject btobj = new HomeAIObject(idPlayer,this.gameObject,MyHeroModel);
        battleAI.AIBaseNode stsence = new battleAI.AISequenceNode(btobj, null);
        stsence.addNode(new HomeAI.AIRun(btobj));
        stsence.addNode(new HomeAI.AISpecial(btobj));
        stsence.addNode(new HomeAI.AIWait(btobj, UnityEngine.Random.Range(1.0f, 3.5f)));

        return stsence;
    }

    public void DoDeath()
    {
        if (null != MyHeroModel)
        {
            // The hero model is destroyed before its reference is cleared, and only then is this
            // object removed.
            MyHeroModel.destroy();
        }
        MyHeroModel = null;
        UnityEngine.GameObject.Destroy(this.gameObject);
    }

	// Update is called once per frame
	void Update () {
        
	}

}
