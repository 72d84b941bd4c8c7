/*
 * Builds a table of asset locations for standalone builds when constructed and maps relative asset
 * paths to load paths. The constructor prefers an AssetsPathsInfo XML packed in an asset bundle
 * under the persistent data path, falls back to Resources, and registers each entry's name and
 * type through updateAssetRecordBuff. getLatestVersionPath reads that table through
 * getAssetPathType. urlForWWW returns the same path with no scheme added.
 */
using UnityEngine;
using System.IO;
using System.Security;
using Mono.Xml;

namespace customerPath
{
    public class StandalonePath : IPath
    {
        public StandalonePath()
        {
            string buff = string.Empty;

            // ToLower applies only to the literal suffix, not to the persistent data path in front
            // of it.
            string streamingPersistDataPath = persistentDataPath() + "/Resources/AssetsPathsInfo.xml".ToLower();
            //>修正路径
            streamingPersistDataPath = streamingPersistDataPath.Replace("\\", "/");

            UtilTools.SetServerListTip("step1", -1);

            if (System.IO.File.Exists(streamingPersistDataPath))
            {
                UtilTools.SetServerListTip("step2", -1);

                var streamingPersistByte = System.IO.File.ReadAllBytes(streamingPersistDataPath);

                if (streamingPersistByte != null && streamingPersistByte.Length > 0)
                {
                    UtilTools.SetServerListTip("step3", -1);

                    // The file is an asset bundle whose text asset holds the XML. If it does not
                    // load, buff stays empty and no entries are registered.
                    var persistAssetBundle = AssetBundle.LoadFromMemory(streamingPersistByte);

                    UtilTools.SetServerListTip("step4", -1);

                    if (persistAssetBundle != null)
                    {
                        UtilTools.SetServerListTip("step5", -1);

                        // The asset name is the last path segment, assetspathsinfo.xml.
                        string name = GetNameFromPath(streamingPersistDataPath);

                        TextAsset bundleString = persistAssetBundle.LoadAsset(name) as TextAsset;

                        UtilTools.SetServerListTip("step5-2", -1);

                        if (bundleString != null)
                        {
                            buff = bundleString.text;
                        }
                    }
                }
                else
                {
                    UtilTools.SetServerListTip("step6", -1);
                }
            }
            else
            {
                UtilTools.SetServerListTip("step7", -1);

                // Used when no downloaded table exists under the persistent data path.
                var relativePath = Resources.Load("AssetsPathsInfo") as TextAsset;

                buff = relativePath.text;
            }


            if (buff != null && buff.Length > 0)
            {
                {
                    Mono.Xml.SecurityParser xml = new SecurityParser();
                    xml.LoadXml(buff);

                    SecurityElement rotNode = xml.ToXml();

                    // Each child element gives a path in its name attribute, with backslashes made
                    // forward slashes, and a location in its type attribute.
                    foreach (SecurityElement xmlSub in rotNode.Children)
                    {
                        var newPath = xmlSub.Attribute("name");
                        newPath = newPath.Replace("\\", "/");

                        var newPathType = xmlSub.Attribute("type");
                        switch (newPathType)
                        {
                            case "STREAMINGASSETS":
                                updateAssetRecordBuff(newPath, EAssetPathType.eStreamingAssets);
                                break;
                            case "PERSISTENT":
                                updateAssetRecordBuff(newPath, EAssetPathType.ePersistent);
                                break;
                            // Anything but the exact strings STREAMINGASSETS or PERSISTENT,
                            // including a missing type, is treated as Resources.
                            default:
                                updateAssetRecordBuff(newPath, EAssetPathType.eResources);
                                break;
                        }
                    }
                }
            }
        }

        private string GetNameFromPath(string path)
        {
            string[] strs = path.Split('/');
            if (strs.Length > 0)
            {
                return strs[strs.Length - 1];
            }
            return path;
        }

        /// <summary>
        /// Path.GetDirectoryName can return backslash separators on Windows, so the directory is
        /// switched back to forward slashes.
        /// </summary>
        private string PathCheck(string strAssetPath)
        {
            return strAssetPath.Replace("\\", "/");
        }

        /// <summary>
        /// The type lookup uses the lowercased path. Resources results drop the extension, while
        /// Persistent and StreamingAssets results keep the full name under their root. For example,
        /// with an empty resourcesPath(), data/cfg.txt recorded as Resources gives data/cfg.
        /// </summary>
        public override string getLatestVersionPath(string strFilePath)
        {
            strFilePath = strFilePath.Replace("\\", "/");
            string strResPath = resourcesPath();
            if (strResPath != string.Empty)
                strResPath = strResPath + "/";

            string strDirectory = System.IO.Path.GetDirectoryName(strFilePath);
            // A root-level file has an empty directory and gets no trailing slash.
            if (strDirectory != string.Empty)
                strDirectory = strDirectory + "/";
            strDirectory = PathCheck(strDirectory);

            string path = string.Empty;
            EAssetPathType pathType = getAssetPathType(strFilePath.ToLower());
            if (pathType == EAssetPathType.ePersistent)
            {
                path = persistentDataPath() + "/" + strFilePath;
            }
            else if (pathType == EAssetPathType.eResources)
            {
                path = strResPath + strDirectory + System.IO.Path.GetFileNameWithoutExtension(strFilePath);
            }
            else if (pathType == EAssetPathType.eStreamingAssets)
            {
                path = streamingAssetsPathPlatform() + "/" + strFilePath;
            }
            else
            {
                path = strResPath + strDirectory + System.IO.Path.GetFileNameWithoutExtension(strFilePath);
                pathType = EAssetPathType.eResources;
            }

            return path;
        }

        /// <summary>
        /// Every type, Resources included, comes back as the bare getLatestVersionPath result, with
        /// basePath left empty.
        /// </summary>
        public override string urlForWWW(string strFilePath)
        {
            strFilePath = strFilePath.Replace("\\", "/");
            string basePath = string.Empty;
            string latestPath = getLatestVersionPath(strFilePath);
            return basePath + latestPath;
        }
    }
}
