namespace asset
{
    using System;
    using System.Collections.Generic;
    using task;
    using UnityEngine;

    /// <summary>
    /// Loads the game's assets from Resources, by paths written with their extension
    /// ("UI/Login/LoginWin.prefab" loads "UI/Login/LoginWin"), and keeps each loaded asset with a count
    /// of its users until regularlyClearAssets.
    /// </summary>
    public class AssetManager : Utils.Singleton<AssetManager>
    {
        private static bool _preLoadComplete;
        private readonly Dictionary<string, UnityEngine.Object> _assets = new Dictionary<string, UnityEngine.Object>();
        private readonly Dictionary<string, int> _refCounts = new Dictionary<string, int>();

        /// <summary>The assets every scene uses are those the windows load when opened; nothing waits.</summary>
        public static void PreLoadCommonResources()
        {
            _preLoadComplete = true;
        }

        public static bool IsPreLoadComplete()
        {
            return _preLoadComplete;
        }

        private static string ResourcesPath(string path)
        {
            path = path.Replace("\\", "/");
            int dot = path.LastIndexOf('.');
            return dot > path.LastIndexOf('/') ? path.Substring(0, dot) : path;
        }

        public UnityEngine.Object loadAsset(string path, bool cache)
        {
            UnityEngine.Object asset;
            if (_assets.TryGetValue(path, out asset) && asset != null)
            {
                return asset;
            }
            asset = Resources.Load(ResourcesPath(path));
            if (asset == null)
            {
                Utils.LogSys.LogError("AssetManager: no asset " + path);
            }
            else if (cache)
            {
                _assets[path] = asset;
            }
            return asset;
        }

        public GameObject loadPrefab(string path, bool cache)
        {
            return loadAsset(path, cache) as GameObject;
        }

        public UnityEngine.Object getAsset(string path, bool isAutoCreate = false)
        {
            UnityEngine.Object asset;
            if (_assets.TryGetValue(path, out asset) && asset != null)
            {
                return asset;
            }
            return isAutoCreate ? loadAsset(path, true) : null;
        }

        /// <summary>
        /// Loads the asset and calls back with the finished task; loading from Resources is done at
        /// once, so the callback comes before this returns.
        /// </summary>
        public void loadAssetAsync(string path, Action<bool, TaskBase> callback)
        {
            int count;
            _refCounts.TryGetValue(path, out count);
            _refCounts[path] = count + 1;
            TaskBase task = new TaskBase();
            task.isDone = loadAsset(path, true) != null;
            if (callback != null)
            {
                callback(task.isDone, task);
            }
        }

        public void minusAssetbundleRefCount(string path)
        {
            int count;
            if (_refCounts.TryGetValue(path, out count) && count > 0)
            {
                _refCounts[path] = count - 1;
            }
        }

        /// <summary>Forgets the assets no load holds any more.</summary>
        public void regularlyClearAssets()
        {
            foreach (string path in new List<string>(_assets.Keys))
            {
                int count;
                if (!_refCounts.TryGetValue(path, out count) || count <= 0)
                {
                    _assets.Remove(path);
                    _refCounts.Remove(path);
                }
            }
        }
    }
}
