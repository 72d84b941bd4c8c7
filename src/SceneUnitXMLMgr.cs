/*
 * Loads per-scene unit placements (an address plus local position, rotation and scale) from an XML
 * asset into a dictionary keyed by unit name, and can edit and save that XML. Awake and each
 * public method call init, and the bInit flag makes every call after the first a no-op.
 * GetUnitConfig reads the dictionary, updateUnit edits only the XDocument, and WriteXML saves the
 * document to disk. Values are stored as bracketed comma lists that ParseVector3 and
 * ParseQuaternion read back.
 */
using UnityEngine;
using System;
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;   
using System.Linq;
using Utils;

public class SceneUnitXMLMgr : MonoBehaviour
{
    private string unitXMLPath;

    private XDocument doc;
	
	public Dictionary<string, SceneUnitConfig> dicUnitCofig;

    private bool bInit = false;

    void Awake()
    {
        init();
    }

    public void init()
    {
        string curSceneName = Scene.GameSceneManager.sCurSenceName;
        // For example, a scene named Main gives Config/SceneUnit_Main, an asset path without
        // extension.
        string filePath = "Config/SceneUnit_" + curSceneName;
        init(filePath);
    }

    public void init(string xmlPath)
    {
        // The flag is set before loading, so a failed load is not retried and a later call with
        // another path is ignored.
        if (bInit)
            return;

        bInit = true;
        unitXMLPath = xmlPath;
        dicUnitCofig = new Dictionary<string, SceneUnitConfig>();

        SceneUnitConfig sConfig;
        try
        {
            UnityEngine.Object file = Singleton<asset.AssetManager>.getInstance().loadAsset(unitXMLPath,true);
            if (file != null)
            {
                // The asset's ToString text is parsed as XML. A null asset leaves doc null and the
                // dictionary empty.
                doc = XDocument.Parse(file.ToString());
            }
            if (doc == null)
                return;
            IEnumerable<XElement> xPaths = from el in doc.Root.Descendants("Unit") select el;

            foreach (var xPath in xPaths)
            {
                string _path = xPath.Attribute("name").Value;
                sConfig = new SceneUnitConfig();
                IEnumerable<XElement> _properties = from el in xPath.Descendants("Property") select el;
                foreach (var prop in _properties)
                {
                    // Each Property element contributes only its first recognized attribute,
                    // checked in this order. A Property with both unitAddr and localPosition
                    // yields just unitAddr.
                    if (prop.Attribute("unitAddr") != null)
                    {
                        sConfig.unitAddr = prop.Attribute("unitAddr").Value;
                    }
                    else if (prop.Attribute("localPosition") != null)
                    {
                        ParseVector3(prop.Attribute("localPosition").Value, ref sConfig.localPosition);
                    }
                    else if (prop.Attribute("localRotation") != null)
                    {
                        ParseQuaternion(prop.Attribute("localRotation").Value, ref sConfig.localRotation);
                    }
                    else if (prop.Attribute("localScale") != null)
                    {
                        ParseVector3(prop.Attribute("localScale").Value, ref sConfig.localScale);
                    }

                }
                // Add throws on a repeated name, and a Unit without a name attribute throws too.
                // Either case lands in the catch, which logs it and stops parsing while keeping
                // the earlier units.
                dicUnitCofig.Add(_path, sConfig);
            }

        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message); 
        }        
    }

    private void ParseVector3(string sPos, ref Vector3 outPos)
    {
        // Drops the first and last characters, so "[1.00,2.00,3.00]" becomes "1.00,2.00,3.00".
        // Fewer than three parts throws, and an unparsable part sets that component to 0.
        int _length = Mathf.Max(0, sPos.Length - 2);
        string sSubStr = sPos.Substring(1, _length);
        string[] _pos = sSubStr.Split(',');
        float.TryParse(_pos[0], out outPos.x);
        float.TryParse(_pos[1], out outPos.y);
        float.TryParse(_pos[2], out outPos.z);
    }

    private void ParseQuaternion(string sPos, ref Quaternion outPos)
    {
        int _length = Mathf.Max(0, sPos.Length - 2);
        string sSubStr = sPos.Substring(1, _length);
        string[] _pos = sSubStr.Split(',');
        float.TryParse(_pos[0], out outPos.x);
        float.TryParse(_pos[1], out outPos.y);
        float.TryParse(_pos[2], out outPos.z);
        float.TryParse(_pos[3], out outPos.w);
    }

    public void updateUnit(string pathName, SceneUnitConfig config)
    {
        // Only the XML document is edited here. dicUnitCofig keeps the loaded values, so
        // GetUnitConfig does not see these changes.
        init();
        if (doc == null)
            return;

        XElement element = null;
        IEnumerable<XElement> xitemlist = from el in doc.Root.Descendants("Unit") select el;
        // Reuses the first Unit with this name and clears its child nodes while keeping its
        // attributes. Otherwise a new Unit is appended directly under the root.
        foreach (XElement xitem in xitemlist)
        {
            if (xitem.Attribute("name").Value == pathName)
            {
                element = xitem;
                element.RemoveNodes();
                break;
            }
        }
        if (element == null)
        {
            element = new XElement("Unit");
            doc.Root.Add(element);
        }
        element.SetAttributeValue("name", pathName);
        if (config.unitAddr != null && config.unitAddr != string.Empty)
        {
            XElement inelement = new XElement("Property");
            inelement.SetAttributeValue("unitAddr", config.unitAddr);
            element.Add(inelement);
        }
        {
            XElement inelement = new XElement("Property");
            // Values are written with two decimals in the bracket form the parsers expect, so a
            // rotation x of 0.70710677 is stored as 0.71.
            string str = string.Format("[{0:0.00},{1:0.00},{2:0.00}]", config.localPosition.x, config.localPosition.y, config.localPosition.z);
            inelement.SetAttributeValue("localPosition", str);
            element.Add(inelement);
        }
        {
            XElement inelement = new XElement("Property");
            string str = string.Format("[{0:0.00},{1:0.00},{2:0.00},{3:0.00}]", config.localRotation.x, config.localRotation.y, config.localRotation.z, config.localRotation.w);
            inelement.SetAttributeValue("localRotation", str);
            element.Add(inelement);
        }
        {
            XElement inelement = new XElement("Property");
            string str = string.Format("[{0:0.00},{1:0.00},{2:0.00}]", config.localScale.x, config.localScale.y, config.localScale.z);
            inelement.SetAttributeValue("localScale", str);
            element.Add(inelement);
        }
    }

    public bool GetUnitConfig(string key, ref SceneUnitConfig outConfig)
    {
        init();
		// On a miss it logs an error and returns false, leaving outConfig untouched.
		if (dicUnitCofig.ContainsKey(key))
		{
			outConfig = dicUnitCofig[key];
			return true;
		}
		LogSys.LogError("GetPath Error: not find the unit " + key + "!");
		return false;
    }

    public void WriteXML()
    {
        init();
        if (doc == null)
            return;

        // These paths are relative to the working directory. For example, unitXMLPath
        // Config/SceneUnit_Main writes Assets/Resources/Config/SceneUnit_Main.XML, and then the
        // same document is saved again to a fixed temp file.
        doc.Save("Assets/Resources/" + unitXMLPath + ".XML");
        LogSys.Log("Save Success: Assets/Resources/" + unitXMLPath + ".XML");

        doc.Save("Assets/Resources/Config/SceneUnit_temp.XML");
        LogSys.Log("Save Success: Assets/Resources/Config/SceneUnit_temp.XML");
    }
}
