/*
 * Parses one guide entry from an XML element: en_postion, func and inter stay strings, while
 * home_fight, start_talk, open_lvl and guid_pre are converted to int. Each value is kept in a
 * boxed field and also written through the inherited indexer under its attribute name, and getters
 * unbox those fields. GuideDateConfig only sets _fileName to the guide data file.
 */
using System;

public class GuideDateConfigItem : ConfigDataItemBase
{
    /// <summary>
    /// Values follow declaration order, so Fight is 0 and Home is 1; nothing in this class converts
    /// home_fight to this enum.
    /// </summary>
    public enum Type { Fight, Home }

    public GuideDateConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public int home_fight
    {
        get
        {
			return (int)_home_fight;
        }
    }

    public string en_postion
    {
        get
        {
			return (string)_en_postion;
        }
    }

    public int start_talk
    {
        get
        {
			return (int)_start_talk;
        }
    }

    public string func
    {
        get
        {
			return (string)_func;
        }
    }

    public string inter
    {
        get
        {
			return (string)_inter;
        }
    }

    public int open_lvl
    {
        get
        {
			return (int)_open_lvl;
        }
    }

    public int guid_pre
    {
        get
        {
			return (int)_guid_pre;
        }
    }

    private object	_home_fight		;
    private object	_en_postion		;
    private object	_start_talk		;
    private object	_func		;
    private object	_inter		;
    private object	_open_lvl		;
    private object	_guid_pre		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		// home_fight is kept as a plain int; a missing attribute gives 0 and non-numeric text
		// throws FormatException.
		_home_fight = Convert.ToInt32(element.Attribute("home_fight"));
		this["home_fight"] = _home_fight;
        
		_en_postion = element.Attribute("en_postion");
		this["en_postion"] = _en_postion;
        
		_start_talk = Convert.ToInt32(element.Attribute("start_talk"));
		this["start_talk"] = _start_talk;
        
		_func = element.Attribute("func");
		this["func"] = _func;
        
		_inter = element.Attribute("inter");
		this["inter"] = _inter;
        
		_open_lvl = Convert.ToInt32(element.Attribute("open_lvl"));
		this["open_lvl"] = _open_lvl;
        
		_guid_pre = Convert.ToInt32(element.Attribute("guid_pre"));
		this["guid_pre"] = _guid_pre;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class GuideDateConfig : ConfigDataBase<GuideDateConfigItem>
{
    public GuideDateConfig()
    {
        _fileName = "export_xml/guide_date_config.bytes";
    }

}
