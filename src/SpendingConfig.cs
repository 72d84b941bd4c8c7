/*
 * Holds one row of the spending activity table: a key, a name, an activity type, an integer
 * parameter, a reward string, an integer num, a description, and open and close strings. Only
 * parameter and num are converted with Convert.ToInt32; every other attribute is kept as read.
 * Each value goes into a private boxed field and the base indexer. SpendingConfig sets the file
 * path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 豪气消费
/// </summary>
public class SpendingConfigItem : ConfigDataItemBase {
    public SpendingConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 活动名称
    /// default:0
    /// </summary>
    private object _name = null;
    public string  name {
    	get {
    		return (string)_name ;
    	}
    }
    /// <summary>
    /// 活动类型
    /// default:1
    /// </summary>
    private object _activity_type = null;
    /// <summary>
    /// Kept as a string, not an integer, so callers compare it as text.
    /// </summary>
    public string  activity_type {
    	get {
    		return (string)_activity_type ;
    	}
    }
    /// <summary>
    /// 条件参数
    /// default:2
    /// </summary>
    private object _parameter = null;
    public int  parameter {
    	get {
    		return (int)_parameter ;
    	}
    }
    /// <summary>
    /// 奖励列表
    /// default:3
    /// </summary>
    private object _reward = null;
    public string  reward {
    	get {
    		return (string)_reward ;
    	}
    }
    /// <summary>
    /// 玩家等级限制
    /// default:4
    /// </summary>
    private object _num = null;
    public int  num {
    	get {
    		return (int)_num ;
    	}
    }
    /// <summary>
    /// 活动描述
    /// default:5
    /// </summary>
    private object _des = null;
    public string  des {
    	get {
    		return (string)_des ;
    	}
    }
    /// <summary>
    /// 开始时间
    /// default:6
    /// </summary>
    private object _open = null;
    /// <summary>
    /// open and close stay unparsed strings; no date or time handling happens here, and each is
    /// null when its attribute is missing.
    /// </summary>
    public string  open {
    	get {
    		return (string)_open ;
    	}
    }
    /// <summary>
    /// 结束时间
    /// default:7
    /// </summary>
    private object _close = null;
    public string  close {
    	get {
    		return (string)_close ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_name = (element.Attribute("name"));
		this["name"] = _name;
		_activity_type = (element.Attribute("activity_type"));
		this["activity_type"] = _activity_type;
		_parameter = System.Convert.ToInt32(element.Attribute("parameter"));
		this["parameter"] = _parameter;
		_reward = (element.Attribute("reward"));
		this["reward"] = _reward;
		// num becomes 0 when absent, which a caller can't tell apart from an explicit 0.
		_num = System.Convert.ToInt32(element.Attribute("num"));
		this["num"] = _num;
		_des = (element.Attribute("des"));
		this["des"] = _des;
		_open = (element.Attribute("open"));
		this["open"] = _open;
		_close = (element.Attribute("close"));
		this["close"] = _close;
	}
}

public class SpendingConfig : ConfigDataBase<SpendingConfigItem> {
	public SpendingConfig (){
		_fileName = "export_xml/spending_config.bytes";
	}
}
