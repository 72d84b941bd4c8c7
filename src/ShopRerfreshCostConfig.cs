/*
 * Holds one row of the shop refresh cost table: a key and an integer diamond_cost, which Parse
 * converts and stores in both a private field and the base indexer. ShopRerfreshCostConfig sets
 * the file path for ConfigDataBase.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 商店刷新花费
/// </summary>
public class ShopRerfreshCostConfigItem : ConfigDataItemBase {
    public ShopRerfreshCostConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 钻石
    /// default:0
    /// </summary>
    private object _diamond_cost = null;
    /// <summary>
    /// Reading this before Parse throws, because the boxed field is still null.
    /// </summary>
    public int  diamond_cost {
    	get {
    		return (int)_diamond_cost ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_diamond_cost = System.Convert.ToInt32(element.Attribute("diamond_cost"));
		this["diamond_cost"] = _diamond_cost;
	}
}

public class ShopRerfreshCostConfig : ConfigDataBase<ShopRerfreshCostConfigItem> {
	public ShopRerfreshCostConfig (){
		_fileName = "export_xml/shop_refresh_cost_config.bytes";
	}
}
