using System;
using UnityEngine;

namespace effect
{
    /// <summary>Puts effects (prefabs from Resources) under a parent.</summary>
    public class EffectManager
    {
        /// <summary>
        /// Loads the effect at path under parent, sized by scale, playing at speed. renderQueue and
        /// is3D only matter to a renderer.
        /// </summary>
        public EffectObject addEffect(Transform parent, string path, bool is3D = true, int renderQueue = 20, float scale = 1f, float speed = 1f)
        {
            EffectObject eff = new EffectObject(path, is3D);
            eff.setParent(parent);
            eff.SetScale(scale);
            eff.SetSpeed(speed);
            eff.play();
            return eff;
        }
    }

    /// <summary>One effect: the object made from its prefab, loaded when it is made.</summary>
    public class EffectObject
    {
        public GameObject EffectGameObj { get; private set; }
        public bool Loop { get; set; }

        /// <summary>Runs at once: the effect is loaded by the time a caller can set this.</summary>
        public Action<EffectObject> _loadComplete
        {
            set { if (value != null && EffectGameObj != null) value(this); }
        }

        /// <summary>The name the effect's object goes by, so callers find it under its parent.</summary>
        public string TransformName
        {
            set { if (EffectGameObj != null) EffectGameObj.name = value; }
        }

        public EffectObject(string path, bool is3D)
        {
            GameObject prefab = Resources.Load(path) as GameObject;
            if (prefab != null)
            {
                EffectGameObj = UnityEngine.Object.Instantiate(prefab);
                EffectGameObj.name = prefab.name;
            }
        }

        public void setParent(Transform parent)
        {
            if (EffectGameObj == null) return;
            EffectGameObj.transform.parent = parent;
            EffectGameObj.transform.localPosition = Vector3.zero;
            EffectGameObj.transform.localScale = Vector3.one;
        }

        public void play() { if (EffectGameObj != null) EffectGameObj.SetActive(true); }

        public void SetScale(float scale) { setLocalScale(Vector3.one * scale); }

        /// <summary>Playback speed: nothing plays here, so nothing to change.</summary>
        public void SetSpeed(float speed) { }

        public void setLocalPosition(Vector3 pos) { if (EffectGameObj != null) EffectGameObj.transform.localPosition = pos; }

        public void setLocalRotation(Quaternion rot) { if (EffectGameObj != null) EffectGameObj.transform.localRotation = rot; }

        public void setLocalScale(Vector3 scale) { if (EffectGameObj != null) EffectGameObj.transform.localScale = scale; }

        public void destroy()
        {
            if (EffectGameObj != null) UnityEngine.Object.Destroy(EffectGameObj);
            EffectGameObj = null;
        }
    }
}
