using System;
using System.Collections.Generic;
using UnityEngine;

namespace customerPath
{
    /// <summary>
    /// Base of the platform path maps (AndroidPath, iOSPath, StandalonePath): the platform folders and
    /// the table of where each asset lives, which the subclasses fill from the asset-location manifest.
    /// </summary>
    public abstract class IPath
    {
        private readonly Dictionary<string, EAssetPathType> _assetRecord =
            new Dictionary<string, EAssetPathType>(StringComparer.OrdinalIgnoreCase);

        public static string getPlatformName()
        {
#if UNITY_ANDROID
            return "Android";
#elif UNITY_IPHONE
            return "iOS";
#else
            return "Standalone";
#endif
        }

        public abstract string getLatestVersionPath(string strFilePath);

        public abstract string urlForWWW(string strFilePath);

        protected string persistentDataPath()
        {
            return Application.persistentDataPath;
        }

        /// <summary>Folder under Resources that the asset paths start from; they start at its root.</summary>
        protected string resourcesPath()
        {
            return string.Empty;
        }

        protected string streamingAssetsPathPlatform()
        {
            return Application.streamingAssetsPath;
        }

        protected void updateAssetRecordBuff(string path, EAssetPathType type)
        {
            _assetRecord[path] = type;
        }

        protected EAssetPathType getAssetPathType(string path)
        {
            EAssetPathType type;
            return _assetRecord.TryGetValue(path, out type) ? type : EAssetPathType.eNone;
        }
    }
}
