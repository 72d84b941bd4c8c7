/*
 * AchievementBaseConfig的配置条目
 */
using System;
using System.Security;
/// <summary>
/// One achievement base row, built by Parse from a single XML element and read afterwards through
/// the typed getters.
/// </summary>
public class AchievementBaseConfigItem :  ConfigDataItemBase
{
	
	/// <summary>
	/// Fields hold boxed values, ints for numeric attributes and strings for text, and stay null
	/// until Parse runs, so an int getter called earlier throws NullReferenceException while a
	/// string getter returns null.
	/// </summary>
	private object _type;
	private object _pre_id;
	private object _post_id;
	private object _title;
	private object _desc;
	private object _parameter;
	private object _reward;
	private object _num;
	private object _icon;
	private object _label;
	private object _pic_dis;
	public string key{
		get{ return _key;}
	}

	public int type{ 
		get{return (int)_type;}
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

	public string desc{ 
		get{return (string)_desc;}
	}

	public int parameter{ 
		get{return (int)_parameter;}
	}

	public string reward{ 
		get{return (string)_reward;}
	}

	public int num{ 
		get{return (int)_num;}
	}

	public string icon{ 
		get{return (string)_icon;}
	}

	public int label{ 
		get{return (int)_label;}
	}

	public int pic_dis{ 
		get{return (int)_pic_dis;}
	}

	/// <summary>
	/// A missing attribute reads as null, which Convert.ToInt32 turns into 0; text such as "x1"
	/// throws FormatException, leaving the fields before it already set.
	/// </summary>
	public override void Parse (System.Security.SecurityElement element)
	{
		_key=element.Attribute("key");
		// The same boxed object also goes into the inherited indexer under the attribute name, so
		// by-name lookups match the typed getters.
		this["key"]=_key;

		_type=Convert.ToInt32(element.Attribute("type"));
		this["type"]=_type;

		_pre_id=Convert.ToInt32(element.Attribute("pre_id"));
		this["pre_id"]=_pre_id;

		_post_id=Convert.ToInt32(element.Attribute("post_id"));
		this["post_id"]=_post_id;

		_title=element.Attribute("title");
		this["title"]=_title;

		_desc=element.Attribute("desc");
		this["desc"]=_desc;

		_parameter=Convert.ToInt32(element.Attribute("parameter"));
		this["parameter"]=_parameter;

		_reward=element.Attribute("reward");
		this["reward"]=_reward;

		_num=Convert.ToInt32(element.Attribute("num"));
		this["num"]=_num;

		_icon=element.Attribute("icon");
		this["icon"]=_icon;

		_label=Convert.ToInt32(element.Attribute("label"));
		this["label"]=_label;

		_pic_dis=Convert.ToInt32(element.Attribute("pic_dis"));
		this["pic_dis"]=_pic_dis;

	}
}
