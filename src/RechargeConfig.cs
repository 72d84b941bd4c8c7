/*
 * Turns one XML element per row of the recharge table into typed read-only properties, and names
 * the file that table comes from. Parse reads each attribute by name, converts numeric ones with
 * Convert.ToInt32, and stores every value twice: in a private boxed field that the matching
 * property unboxes, and in the base class indexer under the same attribute name. RechargeConfig
 * only ties this item type to ConfigDataBase and sets its file path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 充值表
/// </summary>
public class RechargeConfigItem : ConfigDataItemBase {
    public RechargeConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 类型
    /// default:0
    /// </summary>
    private object _type = null;
    public int  type {
    	get {
    		// Unboxes the field, so reading it before Parse has run throws a
    		// NullReferenceException; after Parse the box always holds an Int32, so the cast
    		// succeeds.
    		return (int)_type ;
    	}
    }
    /// <summary>
    /// 标题
    /// default:1
    /// </summary>
    private object _name = null;
    public string  name {
    	get {
    		// String properties only cast, so they return null before Parse or when the attribute
    		// is absent, instead of throwing.
    		return (string)_name ;
    	}
    }
    /// <summary>
    /// 贴图ID
    /// default:2
    /// </summary>
    private object _tex = null;
    public string  tex {
    	get {
    		return (string)_tex ;
    	}
    }
    /// <summary>
    /// 价格
    /// default:3
    /// </summary>
    private object _price = null;
    public int  price {
    	get {
    		return (int)_price ;
    	}
    }
    /// <summary>
    /// 持续时间
    /// default:4
    /// </summary>
    private object _keep_time = null;
    public int  keep_time {
    	get {
    		return (int)_keep_time ;
    	}
    }
    /// <summary>
    /// 基础奖励
    /// default:5
    /// </summary>
    private object _award_base = null;
    public int  award_base {
    	get {
    		return (int)_award_base ;
    	}
    }
    /// <summary>
    /// 每日奖励
    /// default:6
    /// </summary>
    private object _award_everyday = null;
    public int  award_everyday {
    	get {
    		return (int)_award_everyday ;
    	}
    }
    /// <summary>
    /// 首次翻倍
    /// default:7
    /// </summary>
    private object _first_double = null;
    public int  first_double {
    	get {
    		return (int)_first_double ;
    	}
    }
    /// <summary>
    /// 首次内容描述
    /// default:8
    /// </summary>
    private object _desc_first = null;
    public string  desc_first {
    	get {
    		return (string)_desc_first ;
    	}
    }
	/// <summary>
	/// A missing numeric attribute becomes 0, because SecurityElement.Attribute returns null and
	/// Convert.ToInt32 maps a null string to 0. Text such as "12a" throws FormatException, and a
	/// value above 2147483647 throws OverflowException, which stops the parse partway with the
	/// earlier fields already set.
	/// </summary>
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		// The indexer copy is separate from the private field, so later writes through the indexer
		// do not change what the properties return.
		this["key"] = _key;
		_type = System.Convert.ToInt32(element.Attribute("type"));
		this["type"] = _type;
		_name = (element.Attribute("name"));
		this["name"] = _name;
		_tex = (element.Attribute("tex"));
		this["tex"] = _tex;
		_price = System.Convert.ToInt32(element.Attribute("price"));
		this["price"] = _price;
		_keep_time = System.Convert.ToInt32(element.Attribute("keep_time"));
		this["keep_time"] = _keep_time;
		_award_base = System.Convert.ToInt32(element.Attribute("award_base"));
		this["award_base"] = _award_base;
		_award_everyday = System.Convert.ToInt32(element.Attribute("award_everyday"));
		this["award_everyday"] = _award_everyday;
		_first_double = System.Convert.ToInt32(element.Attribute("first_double"));
		this["first_double"] = _first_double;
		_desc_first = (element.Attribute("desc_first"));
		this["desc_first"] = _desc_first;
	}
}

public class RechargeConfig : ConfigDataBase<RechargeConfigItem> {
	public RechargeConfig (){
		_fileName = "export_xml/recharge_config.bytes";
	}
}
