/*
 * Holds one row of the base constants table: a key with an integer value, a float value1 and a
 * desc string. Parse converts both numbers and mirrors all of them into the base indexer.
 * StaticConfig points ConfigDataBase at base_config.bytes.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 基础常量
/// </summary>
public class StaticConfigItem : ConfigDataItemBase {
    public StaticConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 数值
    /// default:0
    /// </summary>
    private object _value = null;
    /// <summary>
    /// Returns only the integer column; fractional constants have to come from value1.
    /// </summary>
    public int  value {
    	get {
    		return (int)_value ;
    	}
    }
    /// <summary>
    /// 数值1
    /// default:1
    /// </summary>
    private object _value1 = null;
    public float  value1 {
    	get {
    		return (float)_value1 ;
    	}
    }
    /// <summary>
    /// 说明
    /// default:2
    /// </summary>
    private object _desc = null;
    public string  desc {
    	get {
    		return (string)_desc ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_value = System.Convert.ToInt32(element.Attribute("value"));
		this["value"] = _value;
		// Parsed as a double and then narrowed to float, so precision beyond about seven digits is
		// lost, and the current culture decides the decimal separator.
		_value1 = (float)Convert.ToDouble(element.Attribute("value1"));
		this["value1"] = _value1;
		_desc = (element.Attribute("desc"));
		this["desc"] = _desc;
	}
}

public class StaticConfig : ConfigDataBase<StaticConfigItem> {
	public StaticConfig (){
		_fileName = "export_xml/base_config.bytes";
	}
}
