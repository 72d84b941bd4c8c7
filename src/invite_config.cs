/*
 * Parses one invite entry from an XML element: title, activity_condition, activity_type and desc
 * stay strings, while type, parameter1, parameter2, reward and num become ints. Each value is
 * stored in a boxed field and written through the inherited indexer under its attribute name. The
 * getters unbox those fields, so int getters throw NullReferenceException before Parse.
 * InviteConfig only sets _fileName.
 */
using System;

public class InviteConfigItem : ConfigDataItemBase
{
    public InviteConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public int type
    {
        get
        {
			return (int)_type;
        }
    }

    public string title
    {
        get
        {
			return (string)_title;
        }
    }

    public string activity_condition
    {
        get
        {
			return (string)_activity_condition;
        }
    }

    /// <summary>
    /// activity_type is a string while type is an int; they are separate attributes, each kept as
    /// its own type.
    /// </summary>
    public string activity_type
    {
        get
        {
			return (string)_activity_type;
        }
    }

    public int parameter1
    {
        get
        {
			return (int)_parameter1;
        }
    }

    public int parameter2
    {
        get
        {
			return (int)_parameter2;
        }
    }

    public int reward
    {
        get
        {
			return (int)_reward;
        }
    }

    public int num
    {
        get
        {
			return (int)_num;
        }
    }

    public string desc
    {
        get
        {
			return (string)_desc;
        }
    }

    private object	_type		;
    private object	_title		;
    private object	_activity_condition		;
    private object	_activity_type		;
    private object	_parameter1		;
    private object	_parameter2		;
    private object	_reward		;
    private object	_num		;
    private object	_desc		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		// An absent type converts to 0; non-numeric text throws FormatException before any later
		// field is set.
		_type = Convert.ToInt32(element.Attribute("type"));
		this["type"] = _type;
        
		_title = element.Attribute("title");
		this["title"] = _title;
        
		_activity_condition = element.Attribute("activity_condition");
		this["activity_condition"] = _activity_condition;
        
		_activity_type = element.Attribute("activity_type");
		this["activity_type"] = _activity_type;
        
		// parameter1 and parameter2 are converted independently; an empty value such as
		// parameter2="" throws FormatException, unlike a missing attribute, which gives 0.
		_parameter1 = Convert.ToInt32(element.Attribute("parameter1"));
		this["parameter1"] = _parameter1;
        
		_parameter2 = Convert.ToInt32(element.Attribute("parameter2"));
		this["parameter2"] = _parameter2;
        
		_reward = Convert.ToInt32(element.Attribute("reward"));
		this["reward"] = _reward;
        
		_num = Convert.ToInt32(element.Attribute("num"));
		this["num"] = _num;
        
		_desc = element.Attribute("desc");
		this["desc"] = _desc;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class InviteConfig : ConfigDataBase<InviteConfigItem>
{
    public InviteConfig()
    {
        _fileName = "export_xml/invite_config.bytes";
    }

}
