/*
 * Parses an intimacy entry with int progress and action, a float fight and a string fight_des,
 * storing each in a boxed field and through the inherited indexer, and the getters unbox those
 * fields. IntimacyDateConfig only sets _fileName.
 */
using System;

public class IntimacyDateConfigItem : ConfigDataItemBase
{
    public IntimacyDateConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public int progress
    {
        get
        {
			return (int)_progress;
        }
    }

    public int action
    {
        get
        {
			return (int)_action;
        }
    }

    /// <summary>
    /// Unboxes the float that Parse boxes; reading it before Parse throws NullReferenceException.
    /// </summary>
    public float fight
    {
        get
        {
			return (float)_fight;
        }
    }

    public string fight_des
    {
        get
        {
			return (string)_fight_des;
        }
    }

    private object	_progress		;
    private object	_action		;
    private object	_fight		;
    private object	_fight_des		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_progress = Convert.ToInt32(element.Attribute("progress"));
		this["progress"] = _progress;
        
		_action = Convert.ToInt32(element.Attribute("action"));
		this["action"] = _action;
        
		// Narrowed to float before boxing so that the getter's float unbox matches, e.g. "1.2"
		// becomes 1.2f; an absent attribute gives 0.
		_fight = (float)Convert.ToDouble(element.Attribute("fight"));
		this["fight"] = _fight;
        
		_fight_des = element.Attribute("fight_des");
		this["fight_des"] = _fight_des;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class IntimacyDateConfig : ConfigDataBase<IntimacyDateConfigItem>
{
    public IntimacyDateConfig()
    {
        _fileName = "export_xml/intimacy_date_config.bytes";
    }

}
