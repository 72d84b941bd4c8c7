/*
 * AchievementConfig的配置条目
 */
using System;
using System.Security;
/// <summary>
/// One achievement row, filled by Parse from a single XML element's attributes and read back
/// through typed getters.
/// </summary>
public class AchievementConfigItem :  ConfigDataItemBase
{
	
	/// <summary>
	/// Each field holds a boxed int or a string and is null before Parse; int getters then throw
	/// NullReferenceException on unboxing, while string getters return null.
	/// </summary>
	private object _type;
	private object _icon;
	private object _account_level;
	private object _pre_id;
	private object _post_id;
	private object _title;
	private object _achieve_conditicon;
	private object _achieve_condition_type;
	private object _achieve_condition_param1s;
	private object _achieve_condition_param2s;
	private object _rewards;
	private object _item1_id;
	private object _item1_num;
	private object _item2_id;
	private object _item2_num;
	private object _desc;
	private object _skip_id;
	public string key{
		get{ return _key;}
	}

	public int type{ 
		get{return (int)_type;}
	}

	public string icon{ 
		get{return (string)_icon;}
	}

	public int account_level{ 
		get{return (int)_account_level;}
	}

	public int pre_id{ 
		get{return (int)_pre_id;}
	}

	public int post_id{ 
		get{return (int)_post_id;}
	}

	public string title{ 
		get{return (string)_title;}
	}

	/// <summary>
	/// Kept as the raw attribute string, and Parse reads and indexes it under this exact spelling,
	/// achieve_conditicon.
	/// </summary>
	public string achieve_conditicon{ 
		get{return (string)_achieve_conditicon;}
	}

	public string achieve_condition_type{ 
		get{return (string)_achieve_condition_type;}
	}

	/// <summary>
	/// param1s stays an unconverted string while param2s below is converted to int, so the two are
	/// read with different types.
	/// </summary>
	public string achieve_condition_param1s{ 
		get{return (string)_achieve_condition_param1s;}
	}

	public int achieve_condition_param2s{ 
		get{return (int)_achieve_condition_param2s;}
	}

	public int rewards{ 
		get{return (int)_rewards;}
	}

	public int item1_id{ 
		get{return (int)_item1_id;}
	}

	public int item1_num{ 
		get{return (int)_item1_num;}
	}

	public int item2_id{ 
		get{return (int)_item2_id;}
	}

	public int item2_num{ 
		get{return (int)_item2_num;}
	}

	public string desc{ 
		get{return (string)_desc;}
	}

	/// <summary>
	/// skip_id is kept as text, unlike pre_id, post_id and the item ids, which are converted to
	/// int.
	/// </summary>
	public string skip_id{ 
		get{return (string)_skip_id;}
	}

	/// <summary>
	/// Attributes are read in declaration order; a missing one gives null, which becomes 0 for
	/// numeric fields (no item2_id attribute gives item2_id 0) and stays null for text, while a
	/// non-numeric value throws FormatException and leaves every later field unset.
	/// </summary>
	public override void Parse (System.Security.SecurityElement element)
	{
		_key=element.Attribute("key");
		// Every value is mirrored into the inherited indexer under its attribute name, as the same
		// boxed object the field holds.
		this["key"]=_key;

		_type=Convert.ToInt32(element.Attribute("type"));
		this["type"]=_type;

		_icon=element.Attribute("icon");
		this["icon"]=_icon;

		_account_level=Convert.ToInt32(element.Attribute("account_level"));
		this["account_level"]=_account_level;

		_pre_id=Convert.ToInt32(element.Attribute("pre_id"));
		this["pre_id"]=_pre_id;

		_post_id=Convert.ToInt32(element.Attribute("post_id"));
		this["post_id"]=_post_id;

		_title=element.Attribute("title");
		this["title"]=_title;

		_achieve_conditicon=element.Attribute("achieve_conditicon");
		this["achieve_conditicon"]=_achieve_conditicon;

		_achieve_condition_type=element.Attribute("achieve_condition_type");
		this["achieve_condition_type"]=_achieve_condition_type;

		_achieve_condition_param1s=element.Attribute("achieve_condition_param1s");
		this["achieve_condition_param1s"]=_achieve_condition_param1s;

		_achieve_condition_param2s=Convert.ToInt32(element.Attribute("achieve_condition_param2s"));
		this["achieve_condition_param2s"]=_achieve_condition_param2s;

		_rewards=Convert.ToInt32(element.Attribute("rewards"));
		this["rewards"]=_rewards;

		_item1_id=Convert.ToInt32(element.Attribute("item1_id"));
		this["item1_id"]=_item1_id;

		_item1_num=Convert.ToInt32(element.Attribute("item1_num"));
		this["item1_num"]=_item1_num;

		_item2_id=Convert.ToInt32(element.Attribute("item2_id"));
		this["item2_id"]=_item2_id;

		_item2_num=Convert.ToInt32(element.Attribute("item2_num"));
		this["item2_num"]=_item2_num;

		_desc=element.Attribute("desc");
		this["desc"]=_desc;

		_skip_id=element.Attribute("skip_id");
		this["skip_id"]=_skip_id;

	}
}
