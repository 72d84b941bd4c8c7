/*
 * Shows a splash where the player clicks this object's BoxCollider and sometimes makes a fish jump
 * there. On each left-button release, Update casts a ray from the scene camera against the
 * collider, out to 1000 units. On a hit it moves the splash effect to the hit point, plays all its
 * particle systems and schedules fishJumpAction half a second later. Start creates the splash and
 * fish instances and parks them at (10000, 0, 0) until they are used. OnDestroy removes both
 * instances.
 */
using asset;
using System;
using UnityEngine;
using Utils;

public class WaterClickEffect : MonoBehaviour
{
    private GameObject _waterClickEffect = null;
    private Camera _sceneCamera = null;
    private BoxCollider _collider = null;
    private GameObject _fish = null;
    private Vector3 _hitPoint = Vector3.zero;

    private void fishJumpAction()
    {
        // Random.Range(0, 1) returns more than 0.3 about 70% of the time. A roll of 0.25, for
        // example, gives no jump.
        if (UnityEngine.Random.Range(0f,1f) > 0.3f)
        {
            // The fish starts one unit below the stored hit point, so the "fishJump" animation
            // plays from that spot.
            this._fish.transform.position = new Vector3(this._hitPoint.x, this._hitPoint.y - 1, this._hitPoint.z);
            this._fish.GetComponent<Animation>().Play("fishJump");
        }
    }

    private void Start()
    {
        if (this._waterClickEffect == null)
        {
            GameObject effectPrefab = Singleton<AssetManager>.getInstance().loadPrefab("Effects/UI/yutiaoyuetexiao", true);
            this._waterClickEffect = (GameObject)UnityEngine.Object.Instantiate(effectPrefab);
            this._waterClickEffect.transform.position = new Vector3(10000f, 0f, 0f);
        }
        if (this._fish == null)
        {
            GameObject fishPrefab = Resources.Load("Prefabs/MainCityFish/yu") as GameObject;
            this._fish = (GameObject)UnityEngine.Object.Instantiate(fishPrefab);
            this._fish.transform.position = new Vector3(10000f, 0f, 0f);
        }
        if (Scene.GameSceneManager.sceneCameraObj != null)
        {
            this._sceneCamera = Scene.GameSceneManager.sceneCameraObj.GetComponent<Camera>();
        }
        this._collider = base.GetComponent<BoxCollider>();
    }

    private void Update()
    {
        if (Scene.GameSceneManager.sceneCameraObj == null)
        {
            return;
        }
        // The camera is read again every frame, so a change to the scene camera object takes
        // effect without a restart. This overwrites the value set in Start.
        this._sceneCamera = Scene.GameSceneManager.sceneCameraObj.GetComponent<Camera>();
        if ((this._sceneCamera != null) && Input.GetMouseButtonUp(0))
        {
            if (this._waterClickEffect == null)
            {
                return;
            }
            this._collider = base.GetComponent<BoxCollider>();
            Ray ray = this._sceneCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // If the object has no BoxCollider, or the ray misses it, the click is ignored.
            if ((this._collider != null) && this._collider.Raycast(ray, out hit, 1000f))
            {
                this._hitPoint = hit.point;
                this._waterClickEffect.transform.position = hit.point;
                foreach (ParticleSystem particle in this._waterClickEffect.GetComponentsInChildren<ParticleSystem>())
                {
                    particle.Play();
                }
                // Cancelling the pending invoke means rapid clicks yield a single jump, timed from
                // the latest click.
                base.CancelInvoke();
                base.Invoke("fishJumpAction", 0.5f);
            }
        }
    }

    /// <summary>
    /// Both instances were created without a parent, so destroying this object would not remove
    /// them on its own.
    /// </summary>
    private void OnDestroy()
    {
        if (this._waterClickEffect != null)
        {
            UnityEngine.Object.Destroy(this._waterClickEffect);
        }
        if (this._fish != null)
        {
            UnityEngine.Object.Destroy(this._fish);
        }
    }
}
