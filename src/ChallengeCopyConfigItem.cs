/*
 * ChallengeCopyConfig的配置条目
 */
using System;
using System.Security;
/// <summary>
/// One challenge copy row parsed from an XML element; sence and describe stay text, the other five
/// columns become ints.
/// </summary>
public class ChallengeCopyConfigItem :  ConfigDataItemBase
{
	
	/// <summary>
	/// Boxed and null until Parse, so int getters throw NullReferenceException before it runs.
	/// </summary>
	private object _pre_id;
	private object _sence;
	private object _type;
	private object _item_id;
	private object _num;
	private object _price;
	private object _describe;
	public string key{
		get{ return _key;}
	}

	public int pre_id{ 
		get{return (int)_pre_id;}
	}

	public string sence{ 
		get{return (string)_sence;}
	}

	public int type{ 
		get{return (int)_type;}
	}

	public int item_id{ 
		get{return (int)_item_id;}
	}

	public int num{ 
		get{return (int)_num;}
	}

	public int price{ 
		get{return (int)_price;}
	}

	public string describe{ 
		get{return (string)_describe;}
	}

	/// <summary>
	/// A missing numeric attribute becomes 0 and non-numeric text throws FormatException; every
	/// value is mirrored into the inherited indexer under its attribute name.
	/// </summary>
	public override void Parse (System.Security.SecurityElement element)
	{
		_key=element.Attribute("key");
		this["key"]=_key;

		_pre_id=Convert.ToInt32(element.Attribute("pre_id"));
		this["pre_id"]=_pre_id;

		_sence=element.Attribute("sence");
		this["sence"]=_sence;

		_type=Convert.ToInt32(element.Attribute("type"));
		this["type"]=_type;

		_item_id=Convert.ToInt32(element.Attribute("item_id"));
		this["item_id"]=_item_id;

		_num=Convert.ToInt32(element.Attribute("num"));
		this["num"]=_num;

		_price=Convert.ToInt32(element.Attribute("price"));
		this["price"]=_price;

		_describe=element.Attribute("describe");
		this["describe"]=_describe;

	}
}
