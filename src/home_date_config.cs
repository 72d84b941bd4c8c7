/*
 * Parses one home entry from an XML element, keeping home_name and picture as strings and
 * converting the other nine attributes after the key to int. Every value is stored in a boxed
 * field and mirrored through the inherited indexer under its attribute name, and each getter
 * unboxes its field. Int getters therefore throw NullReferenceException if read before Parse,
 * while string getters return null. HomeDateConfig only sets _fileName.
 */
using System;

public class HomeDateConfigItem : ConfigDataItemBase
{
    public HomeDateConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string home_name
    {
        get
        {
			return (string)_home_name;
        }
    }

    public int quality
    {
        get
        {
			return (int)_quality;
        }
    }

    public int clean
    {
        get
        {
			return (int)_clean;
        }
    }

    public int love
    {
        get
        {
			return (int)_love;
        }
    }

    public int drop_clean
    {
        get
        {
			return (int)_drop_clean;
        }
    }

    /// <summary>
    /// drop_love1 and drop_love2 are separate attributes, each read and converted on its own.
    /// </summary>
    public int drop_love1
    {
        get
        {
			return (int)_drop_love1;
        }
    }

    public int drop_love2
    {
        get
        {
			return (int)_drop_love2;
        }
    }

    public int sell_diamond
    {
        get
        {
			return (int)_sell_diamond;
        }
    }

    public string picture
    {
        get
        {
			return (string)_picture;
        }
    }

    public int model
    {
        get
        {
			return (int)_model;
        }
    }

    public int form
    {
        get
        {
			return (int)_form;
        }
    }

    /// <summary>
    /// After Parse, _home_name and _picture hold strings or null, and the other nine hold boxed
    /// ints.
    /// </summary>
    private object	_home_name		;
    private object	_quality		;
    private object	_clean		;
    private object	_love		;
    private object	_drop_clean		;
    private object	_drop_love1		;
    private object	_drop_love2		;
    private object	_sell_diamond		;
    private object	_picture		;
    private object	_model		;
    private object	_form		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_home_name = element.Attribute("home_name");
		this["home_name"] = _home_name;
        
		// Each Convert.ToInt32 call maps a missing attribute to 0 and throws on non-numeric or
		// out-of-range text, stopping Parse with the later fields unassigned.
		_quality = Convert.ToInt32(element.Attribute("quality"));
		this["quality"] = _quality;
        
		_clean = Convert.ToInt32(element.Attribute("clean"));
		this["clean"] = _clean;
        
		_love = Convert.ToInt32(element.Attribute("love"));
		this["love"] = _love;
        
		_drop_clean = Convert.ToInt32(element.Attribute("drop_clean"));
		this["drop_clean"] = _drop_clean;
        
		_drop_love1 = Convert.ToInt32(element.Attribute("drop_love1"));
		this["drop_love1"] = _drop_love1;
        
		_drop_love2 = Convert.ToInt32(element.Attribute("drop_love2"));
		this["drop_love2"] = _drop_love2;
        
		_sell_diamond = Convert.ToInt32(element.Attribute("sell_diamond"));
		this["sell_diamond"] = _sell_diamond;
        
		// picture is stored as read, with no check on what it refers to.
		_picture = element.Attribute("picture");
		this["picture"] = _picture;
        
		_model = Convert.ToInt32(element.Attribute("model"));
		this["model"] = _model;
        
		_form = Convert.ToInt32(element.Attribute("form"));
		this["form"] = _form;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class HomeDateConfig : ConfigDataBase<HomeDateConfigItem>
{
    public HomeDateConfig()
    {
        // Only sets the inherited _fileName.
        _fileName = "export_xml/home_date_config.bytes";
    }

}
