/*
 * Flashes every skinned mesh under this object white when it is hit, and plays a hit animation on
 * interrupting hits. Awake caches each material's original main texture. whiteColorChange swaps in
 * a white texture at most once per interval and schedules recoverNormalTexture, which puts the
 * cached textures back; OnDestroy calls it too. An interrupting hit sets a flag that blocks
 * further interrupt animations until the model's animation event reports the end of a 500-range
 * animation, which returns the model to idle.
 */
using UnityEngine;
using System.Collections.Generic;

public class BeHitEffect : MonoBehaviour
{
    private readonly float _fWhiteInterval = 0.5f;               //顏色間隔
    private readonly float _fDurationTime = 0.1f;                //白光持續時間
    /// <summary>
    /// Time of the last flash; starting at zero means no flash happens until Time.time passes 0.5
    /// seconds.
    /// </summary>
    private float _fPreviousWhiteTime = 0.0f;
    public player.Model _modelData;
    private Texture _objWhiteTexture = null;

    /// <summary>
    /// Keyed by the material instances read in Awake; only materials found here get their texture
    /// restored.
    /// </summary>
    private Dictionary<Material, Texture> _dictNormalTextures = new Dictionary<Material, Texture>();
    /// <summary>
    /// True while the interrupt hit animation 501 plays; cleared by its end event or by a normal
    /// hit.
    /// </summary>
    private bool _bHittedAnimating = false;

    void Awake()
    {
        player.ModelObjectBehaviour modelObj = gameObject.GetComponent<player.ModelObjectBehaviour>();

        if (modelObj != null)
            modelObj.onAnimationEvent += new player.ModelObjectBehaviour.animationEventDelegate(onAnimationEndEventHandle);

        SkinnedMeshRenderer[] skinRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();

        foreach(SkinnedMeshRenderer skinned in skinRenderers)
        {
            Material[] objMats = skinned.materials;
            foreach(Material mat in objMats)
                _dictNormalTextures[mat] = mat.GetTexture("_MainTex");
        }

        _objWhiteTexture = Resources.Load("Textures/shouji") as Texture;
    }

    //銷毀支架的時候恢復模型材質
    void OnDestroy()
    {
        recoverNormalTexture();
    }

    public void onAnimationEndEventHandle(int idAnim, string strEventName)
    {
        // Any animation id in the 500 range counts as a hit animation; when one ends, the model
        // returns to the looping idle animation.
        if (idAnim / 100 == 5 && strEventName == "end" && _modelData != null)
        {
            _bHittedAnimating = false;
            _modelData.playAnimation(player.Model.IDLE, WrapMode.Loop, 1f);
        }
    }

    public void onNormalHitted()
    {
        _bHittedAnimating = false;

        whiteColorChange();
    }

    public void onInterruptHitted()
    {
        // A second interrupt during the hit animation neither restarts it nor flashes.
        if (_bHittedAnimating)
            return;

        _bHittedAnimating = true;
        if (_modelData != null)
            _modelData.playAnimation(501, WrapMode.Once, 1f);

        whiteColorChange();
    }

    void whiteColorChange()
    {
        //支架的白閃
        float time = Time.time;

        // Example: hits at 1.0 and 1.3 seconds give one flash, since 0.3 is not above 0.5; a hit
        // at 1.6 flashes again.
        if (time - _fPreviousWhiteTime > _fWhiteInterval)//兩次白閃之間的間隔
        {
            _fPreviousWhiteTime = time;


            //修改貼圖
            SkinnedMeshRenderer[] skinRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer skinned in skinRenderers)
            {
                Material[] objMats = skinned.materials;
                foreach (Material mat in objMats)
                    mat.SetTexture("_MainTex", _objWhiteTexture);
            }

            Invoke("recoverNormalTexture", _fDurationTime);//持續時間後恢復原始材質
        }
    }

    void recoverNormalTexture()
    {
        SkinnedMeshRenderer[] skinRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer skinned in skinRenderers)
        {
            Material[] objMats = skinned.materials;
            foreach (Material mat in objMats)
            {
                if (_dictNormalTextures.ContainsKey(mat))
                    mat.SetTexture("_MainTex", _dictNormalTextures[mat]);
            }
        }
    }

}
