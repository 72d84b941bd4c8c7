/*
 * Holds one row of the shop buying table: a key and an integer gold_cost. Parse fills the
 * gold_cost field and the base indexer entry, and ShopBuyingConfig points ConfigDataBase at the
 * matching file.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 商店道具购买花费
/// </summary>
public class ShopBuyingConfigItem : ConfigDataItemBase {
    public ShopBuyingConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 金币消耗
    /// default:0
    /// </summary>
    private object _gold_cost = null;
    public int  gold_cost {
    	get {
    		return (int)_gold_cost ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		// An absent gold_cost attribute parses as 0 rather than failing, and non-numeric text
		// throws FormatException.
		_gold_cost = System.Convert.ToInt32(element.Attribute("gold_cost"));
		this["gold_cost"] = _gold_cost;
	}
}

public class ShopBuyingConfig : ConfigDataBase<ShopBuyingConfigItem> {
	public ShopBuyingConfig (){
		_fileName = "export_xml/shop_buying_config.bytes";
	}
}
