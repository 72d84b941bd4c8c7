/*
 * Parses one cleaning entry: the key and cleaning attributes stay strings, and the remaining six
 * attributes are converted to int. Values go into boxed fields and through the inherited indexer,
 * and each getter unboxes its field, so int getters throw NullReferenceException until Parse has
 * run. CleaningBaseConfig only sets _fileName.
 */
using System;

public class CleaningBaseConfigItem : ConfigDataItemBase
{
    public CleaningBaseConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string cleaning
    {
        get
        {
			return (string)_cleaning;
        }
    }

    public int quality
    {
        get
        {
			return (int)_quality;
        }
    }

    public int add_clean
    {
        get
        {
			return (int)_add_clean;
        }
    }

    public int add_love
    {
        get
        {
			return (int)_add_love;
        }
    }

    public int keep_time
    {
        get
        {
			return (int)_keep_time;
        }
    }

    public int cost_coin
    {
        get
        {
			return (int)_cost_coin;
        }
    }

    public int cost_diamond
    {
        get
        {
			return (int)_cost_diamond;
        }
    }

    /// <summary>
    /// Six of these seven fields hold boxed ints after Parse; _cleaning holds a string or null.
    /// </summary>
    private object	_cleaning		;
    private object	_quality		;
    private object	_add_clean		;
    private object	_add_love		;
    private object	_keep_time		;
    private object	_cost_coin		;
    private object	_cost_diamond		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_cleaning = element.Attribute("cleaning");
		this["cleaning"] = _cleaning;
        
		// Conversion runs in field order, so a bad value here throws and leaves every later field
		// unassigned by this call; a missing attribute gives 0.
		_quality = Convert.ToInt32(element.Attribute("quality"));
		this["quality"] = _quality;
        
		_add_clean = Convert.ToInt32(element.Attribute("add_clean"));
		this["add_clean"] = _add_clean;
        
		_add_love = Convert.ToInt32(element.Attribute("add_love"));
		this["add_love"] = _add_love;
        
		// keep_time is stored as read with no unit conversion, e.g. "30" becomes 30.
		_keep_time = Convert.ToInt32(element.Attribute("keep_time"));
		this["keep_time"] = _keep_time;
        
		_cost_coin = Convert.ToInt32(element.Attribute("cost_coin"));
		this["cost_coin"] = _cost_coin;
        
		_cost_diamond = Convert.ToInt32(element.Attribute("cost_diamond"));
		this["cost_diamond"] = _cost_diamond;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class CleaningBaseConfig : ConfigDataBase<CleaningBaseConfigItem>
{
    public CleaningBaseConfig()
    {
        _fileName = "export_xml/cleaning_base_config.bytes";
    }

}
