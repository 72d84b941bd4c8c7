/*
 * Builds a table of asset locations for Android when constructed, then turns relative asset paths
 * into load paths and WWW URLs. The constructor reads an AssetsPathsInfo XML, either from an asset
 * bundle under the persistent data path or from Resources, and registers each entry through
 * updateAssetRecordBuff. getLatestVersionPath and urlForWWW then look paths up with
 * getAssetPathType, so their types depend on what the constructor registered. SetServerListTip
 * calls mark how far loading got.
 */
using UnityEngine;
using System.IO;
using System.Security;
using Mono.Xml;

namespace customerPath
{
    public class AndroidPath : IPath
    {
        public AndroidPath()
        {
            string buff = string.Empty;

            // ToLower binds to the literal only, so just the appended suffix is lowercased and the
            // persistent data path keeps its case.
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

                    // The file on disk is an asset bundle rather than raw XML, and the text is
                    // pulled out of it below.
                    var persistAssetBundle = AssetBundle.LoadFromMemory(streamingPersistByte);

                    UtilTools.SetServerListTip("step4", -1);

                    if (persistAssetBundle != null)
                    {
                        UtilTools.SetServerListTip("step5", -1);

                        // The asset is looked up by the last path segment, assetspathsinfo.xml, so
                        // the bundle must hold an asset under that name or buff stays empty and
                        // nothing is registered.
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

                // With no downloaded table, the copy built into Resources is used.
                var relativePath = Resources.Load("AssetsPathsInfo") as TextAsset;

                UtilTools.SetServerListTip("step8", -1);

                buff = relativePath.text;
            }

            if (buff != null && buff.Length > 0)
            {
                UtilTools.SetServerListTip("step9", -1);

                {
                    Mono.Xml.SecurityParser xml = new SecurityParser();
                    xml.LoadXml(buff);

                    UtilTools.SetServerListTip("step10", -1);

                    SecurityElement rotNode = xml.ToXml();

                    UtilTools.SetServerListTip("step11", -1);

                    // Each child element is one entry: its name attribute is the asset path, with
                    // backslashes turned into slashes, and its type attribute picks the location.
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
                            // Any type other than the two exact uppercase strings, including a
                            // missing attribute, counts as Resources.
                            default:
                                updateAssetRecordBuff(newPath, EAssetPathType.eResources);
                                break;
                        }
                    }

                    UtilTools.SetServerListTip("step12", -1);
                }
            }
        }

        /// <summary>
        /// Returns the text after the last slash; for a/b/c.xml that is c.xml.
        /// </summary>
        private string GetNameFromPath(string path)
        {
            string[] strs = path.Split('/');
            if (strs.Length > 0)
            {
                return strs[strs.Length - 1];
            }
            return path;
        }

        private string PathCheck(string strAssetPath)
        {
            return strAssetPath;
        }

        /// <summary>
        /// Builds the load location from the type recorded for the lowercased path. Persistent and
        /// StreamingAssets entries keep the full file name under their root, while Resources
        /// entries drop the extension. For example, with an empty resourcesPath(), ui/main.prefab
        /// gives ui/main as Resources, or the persistent data path plus /ui/main.prefab as
        /// Persistent.
        /// </summary>
        public override string getLatestVersionPath(string strFilePath)
        {
            strFilePath = strFilePath.Replace("\\", "/");
            string strResPath = resourcesPath();
            if (strResPath != string.Empty)
                strResPath = strResPath + "/";

            string strDirectory = System.IO.Path.GetDirectoryName(strFilePath);
            // A file at the root has an empty directory, which gets no slash, so the result has no
            // leading slash.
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
        /// The type lookup here uses the path without lowercasing, unlike getLatestVersionPath.
        /// </summary>
        public override string urlForWWW(string strFilePath)
        {
            strFilePath = strFilePath.Replace("\\", "/");
            string url = string.Empty;
            EAssetPathType pathType = getAssetPathType(strFilePath);
            if (pathType == EAssetPathType.ePersistent)
            {
                string basePath = "file://";

                string latestPath = getLatestVersionPath(strFilePath);

                url = basePath + latestPath;
            }
            else if (pathType == EAssetPathType.eStreamingAssets)
            {
                string latestPath = getLatestVersionPath(strFilePath);

                url = latestPath;
            }
            else
            {
                string apkPath = Application.dataPath;

                url = "jar:file://" + apkPath + "/assets/" + strFilePath;
            }
            return url;
        }
    }
}
