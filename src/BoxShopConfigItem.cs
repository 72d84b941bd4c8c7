/*
 * BoxShopConfig的配置条目
 */
using System;
using System.Security;
/// <summary>
/// One box shop row built by Parse from an XML element; name is text and the other six columns are
/// ints.
/// </summary>
public class BoxShopConfigItem :  ConfigDataItemBase
{
	
	/// <summary>
	/// Boxed values, null until Parse, so int getters throw NullReferenceException if read earlier.
	/// </summary>
	private object _name;
	private object _chest_lvl;
	private object _stage;
	private object _rare;
	private object _refresh_weight;
	private object _sell_price;
	private object _buying_time;
	public string key{
		get{ return _key;}
	}

	public string name{ 
		get{return (string)_name;}
	}

	public int chest_lvl{ 
		get{return (int)_chest_lvl;}
	}

	public int stage{ 
		get{return (int)_stage;}
	}

	public int rare{ 
		get{return (int)_rare;}
	}

	public int refresh_weight{ 
		get{return (int)_refresh_weight;}
	}

	public int sell_price{ 
		get{return (int)_sell_price;}
	}

	public int buying_time{ 
		get{return (int)_buying_time;}
	}

	/// <summary>
	/// Absent numeric attributes become 0, so no sell_price attribute gives 0; non-numeric text
	/// throws FormatException. Each value is also stored in the inherited indexer by attribute
	/// name.
	/// </summary>
	public override void Parse (System.Security.SecurityElement element)
	{
		_key=element.Attribute("key");
		this["key"]=_key;

		_name=element.Attribute("name");
		this["name"]=_name;

		_chest_lvl=Convert.ToInt32(element.Attribute("chest_lvl"));
		this["chest_lvl"]=_chest_lvl;

		_stage=Convert.ToInt32(element.Attribute("stage"));
		this["stage"]=_stage;

		_rare=Convert.ToInt32(element.Attribute("rare"));
		this["rare"]=_rare;

		_refresh_weight=Convert.ToInt32(element.Attribute("refresh_weight"));
		this["refresh_weight"]=_refresh_weight;

		_sell_price=Convert.ToInt32(element.Attribute("sell_price"));
		this["sell_price"]=_sell_price;

		_buying_time=Convert.ToInt32(element.Attribute("buying_time"));
		this["buying_time"]=_buying_time;

	}
}
