/*
 * Scrolls the renderer's main texture along V at Speed texture lengths per second, setting the
 * offset from total game time in each FixedUpdate rather than accumulating it.
 */
using UnityEngine;

public class AnimationScrollTexture : MonoBehaviour
{

    public float Speed = 0.25f;
    void initTextureOffset() {
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0);
    }
    void Start()
    {       
        initTextureOffset();
    }
    void FixedUpdate()
    {
        float offeset = Time.time * -Speed;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,offeset);
    }
    void OnEnable() {
        initTextureOffset();
    }
}
