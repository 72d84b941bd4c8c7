/*
 * Holds one row of the sign table: a key, an integer name, a raw reward string and an integer num.
 * Parse converts the two numbers, keeps reward as text, and mirrors each value into the base
 * indexer. SignConfig sets the file path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 签到配置表
/// </summary>
public class SignConfigItem : ConfigDataItemBase {
    public SignConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 名称
    /// default:0
    /// </summary>
    private object _name = null;
    public int  name {
    	get {
    		return (int)_name ;
    	}
    }
    /// <summary>
    /// 奖励
    /// default:1
    /// </summary>
    private object _reward = null;
    /// <summary>
    /// Kept as the attribute's unparsed text, so its format is whatever the table holds, and it is
    /// null when the attribute is missing.
    /// </summary>
    public string  reward {
    	get {
    		return (string)_reward ;
    	}
    }
    /// <summary>
    /// 数量
    /// default:2
    /// </summary>
    private object _num = null;
    public int  num {
    	get {
    		return (int)_num ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		// name is converted to an integer here, so an attribute with non-numeric text throws
		// FormatException.
		_name = System.Convert.ToInt32(element.Attribute("name"));
		this["name"] = _name;
		_reward = (element.Attribute("reward"));
		this["reward"] = _reward;
		_num = System.Convert.ToInt32(element.Attribute("num"));
		this["num"] = _num;
	}
}

public class SignConfig : ConfigDataBase<SignConfigItem> {
	public SignConfig (){
		_fileName = "export_xml/sign_config.bytes";
	}
}
