using System.Collections.Generic;
using asset;
using EventManager;
using UnityEngine;
using Utils;

namespace UI.Controller
{
    /// <summary>
    /// One window: its UI name, level and prefab. CreateWin puts a copy of the prefab under UIRoot
    /// and calls UICreateCallback; DestroyWin calls UIDestroyCallback and removes it.
    /// </summary>
    public class ControllerBase : IController
    {
        public string sName;
        public UILevel ELevel;
        public string[] prefabsPath;
        public GameObject winObject;

        private readonly Dictionary<uint, DelegateType.UIEventCallback> _uiEvents = new Dictionary<uint, DelegateType.UIEventCallback>();

        /// <summary>
        /// Loads prefabsPath[0] through the AssetManager and adds it under UIRoot,
        /// named sName, its panel at depth iDepth. Returns false when the window is already open or
        /// cannot be made.
        /// </summary>
        public virtual bool CreateWin(int iDepth, bool byAction)
        {
            if (winObject != null)
            {
                return false;
            }
            GameObject root = GameObject.Find("UIRoot");
            GameObject prefab = Singleton<AssetManager>.getInstance().loadPrefab(prefabsPath[0], false);
            if (root == null || prefab == null)
            {
                LogSys.LogError("CreateWin " + sName + ": no UIRoot or no prefab " + prefabsPath[0]);
                return false;
            }
            winObject = NGUITools.AddChild(root, prefab);
            winObject.name = sName;
            UIPanel panel = winObject.GetComponent<UIPanel>();
            if (panel == null)
            {
                panel = winObject.AddComponent<UIPanel>();
            }
            panel.depth = iDepth;
            UICreateCallback();
            return true;
        }

        public virtual bool DestroyWin(bool byAction)
        {
            GameObject win = winObject;
            if (win == null)
            {
                return false;
            }
            UIDestroyCallback();
            NGUITools.Destroy(win);
            winObject = null;
            return true;
        }

        protected virtual void UICreateCallback()
        {
        }

        protected virtual void UIDestroyCallback()
        {
        }

        public string getWinName()
        {
            return sName;
        }

        /// <summary>
        /// Puts the scroll view's panel just above its window's panel, so its clipped content draws
        /// over the window.
        /// </summary>
        public void SetScrollViewRenderQueue(GameObject scrollView)
        {
            UIPanel panel = scrollView.GetComponent<UIPanel>();
            if (panel != null && winObject != null)
            {
                panel.depth = winObject.GetComponent<UIPanel>().depth + 1;
            }
        }

        public void RegisterUIEvent(uint id, DelegateType.UIEventCallback callback)
        {
            DelegateType.UIEventCallback old;
            _uiEvents[id] = _uiEvents.TryGetValue(id, out old) ? old + callback : callback;
        }

        public void UnRegisterUIEvent(uint id, DelegateType.UIEventCallback callback)
        {
            DelegateType.UIEventCallback old;
            if (_uiEvents.TryGetValue(id, out old))
            {
                _uiEvents[id] = old - callback;
            }
        }

        public void CallUIEvent(uint id, EventMultiArgs args)
        {
            DelegateType.UIEventCallback callback;
            if (_uiEvents.TryGetValue(id, out callback) && callback != null)
            {
                callback(args);
            }
        }
    }
}
