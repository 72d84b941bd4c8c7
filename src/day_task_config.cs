/*
 * Parses a daily task entry from one XML element: title and skip_id stay strings, while parameter,
 * reward, num and reward_points are converted to int. Each value lands in a boxed field and is
 * mirrored through the inherited indexer under its attribute name, and the getters unbox those
 * fields. DayTaskConfig only points _fileName at the day task data file.
 */
using System;

public class DayTaskConfigItem : ConfigDataItemBase
{
    public DayTaskConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string title
    {
        get
        {
			return (string)_title;
        }
    }

    public int parameter
    {
        get
        {
			return (int)_parameter;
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

    public int reward_points
    {
        get
        {
			return (int)_reward_points;
        }
    }

    /// <summary>
    /// skip_id is a string, not an int, so it is returned as read and may be null when the
    /// attribute is absent.
    /// </summary>
    public string skip_id
    {
        get
        {
			return (string)_skip_id;
        }
    }

    private object	_title		;
    private object	_parameter		;
    private object	_reward		;
    private object	_num		;
    private object	_reward_points		;
    private object	_skip_id		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_title = element.Attribute("title");
		this["title"] = _title;
        
		// Absent attributes convert to 0, e.g. no num attribute gives num 0.
		_parameter = Convert.ToInt32(element.Attribute("parameter"));
		this["parameter"] = _parameter;
        
		_reward = Convert.ToInt32(element.Attribute("reward"));
		this["reward"] = _reward;
        
		_num = Convert.ToInt32(element.Attribute("num"));
		this["num"] = _num;
        
		_reward_points = Convert.ToInt32(element.Attribute("reward_points"));
		this["reward_points"] = _reward_points;
        
		_skip_id = element.Attribute("skip_id");
		this["skip_id"] = _skip_id;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class DayTaskConfig : ConfigDataBase<DayTaskConfigItem>
{
    public DayTaskConfig()
    {
        _fileName = "export_xml/day_task_config.bytes";
    }

}
