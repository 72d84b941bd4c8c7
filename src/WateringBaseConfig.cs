/*
 * Holds one row of the free watering base table: a key and an integer watering value, which Parse
 * converts and stores in a private field and the base indexer. WateringBaseConfig sets the file
 * path for ConfigDataBase.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 免费浇水基数
/// </summary>
public class WateringBaseConfigItem : ConfigDataItemBase {
    public WateringBaseConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 云端档次值
    /// default:0
    /// </summary>
    private object _watering = null;
    public int  watering {
    	get {
    		return (int)_watering ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		// Missing text becomes 0, and non-numeric text throws FormatException.
		_watering = System.Convert.ToInt32(element.Attribute("watering"));
		this["watering"] = _watering;
	}
}

public class WateringBaseConfig : ConfigDataBase<WateringBaseConfigItem> {
	public WateringBaseConfig (){
		_fileName = "export_xml/watering_base_config.bytes";
	}
}
