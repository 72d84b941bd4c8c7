/*
 * Holds one row of the recovery base table: a key and one integer, reward_id1. Parse converts
 * reward_id1 with Convert.ToInt32 and stores it in a private boxed field and in the base indexer.
 * RecoveryBaseConfig ties the item type to ConfigDataBase and sets the file path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 恢复基数
/// </summary>
public class RecoveryBaseConfigItem : ConfigDataItemBase {
    public RecoveryBaseConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 恢复道具
    /// default:0
    /// </summary>
    private object _reward_id1 = null;
    public int  reward_id1 {
    	get {
    		return (int)_reward_id1 ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_reward_id1 = System.Convert.ToInt32(element.Attribute("reward_id1"));
		this["reward_id1"] = _reward_id1;
	}
}

public class RecoveryBaseConfig : ConfigDataBase<RecoveryBaseConfigItem> {
	public RecoveryBaseConfig (){
		_fileName = "export_xml/recovery_base_config.bytes";
	}
}
