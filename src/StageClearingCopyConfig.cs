/*
 * Holds one row of the one-key sweep table: a key and a stage string, which Parse stores unparsed
 * in a private field and the base indexer. StageClearingCopyConfig sets the file path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 一键扫荡
/// </summary>
public class StageClearingCopyConfigItem : ConfigDataItemBase {
    public StageClearingCopyConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 开放关卡
    /// default:0
    /// </summary>
    private object _stage = null;
    public string  stage {
    	get {
    		return (string)_stage ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		// Stored as raw text and null when absent; any list structure inside it is left for
		// callers to parse.
		_stage = (element.Attribute("stage"));
		this["stage"] = _stage;
	}
}

public class StageClearingCopyConfig : ConfigDataBase<StageClearingCopyConfigItem> {
	public StageClearingCopyConfig (){
		_fileName = "export_xml/stage_clearing_copy_config.bytes";
	}
}
