using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 魔法技能
/// </summary>
public class SkillMagicConfigItem : ConfigDataItemBase {
    public SkillMagicConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 描述
    /// default:0
    /// </summary>
    private object _desc = null;
    public string  desc {
    	get {
    		return (string)_desc ;
    	}
    }
    /// <summary>
    /// 技能目标
    /// default:1
    /// </summary>
    private object _goal = null;
    public int  goal {
    	get {
    		return (int)_goal ;
    	}
    }
    /// <summary>
    /// 伤害类型
    /// default:2
    /// </summary>
    private object _hurt_type = null;
    public int  hurt_type {
    	get {
    		return (int)_hurt_type ;
    	}
    }
    /// <summary>
    /// 计算类型
    /// default:3
    /// </summary>
    private object _calculate_type = null;
    public int  calculate_type {
    	get {
    		return (int)_calculate_type ;
    	}
    }
    /// <summary>
    /// 技能加成系数
    /// default:4
    /// </summary>
    private object _atk__coefficient = null;
    /// <summary>
    /// Parse casts the double to float before boxing, so the box holds a Single and this unbox
    /// matches; a boxed double here would throw InvalidCastException.
    /// </summary>
    public float  atk__coefficient {
    	get {
    		return (float)_atk__coefficient ;
    	}
    }
    /// <summary>
    /// 技能加成系数2
    /// default:5
    /// </summary>
    private object _hurt_coefficient = null;
    public float  hurt_coefficient {
    	get {
    		return (float)_hurt_coefficient ;
    	}
    }
    /// <summary>
    /// 技能跳字起始时间
    /// default:6
    /// </summary>
    private object _effect_hit = null;
    public int  effect_hit {
    	get {
    		return (int)_effect_hit ;
    	}
    }
    /// <summary>
    /// buff状态
    /// default:7
    /// </summary>
    private object _status_id = null;
    public int  status_id {
    	get {
    		return (int)_status_id ;
    	}
    }
    /// <summary>
    /// 参数1
    /// default:8
    /// </summary>
    private object _data_1 = null;
    public int  data_1 {
    	get {
    		return (int)_data_1 ;
    	}
    }
    /// <summary>
    /// 参数2
    /// default:9
    /// </summary>
    private object _data_2 = null;
    public int  data_2 {
    	get {
    		return (int)_data_2 ;
    	}
    }
    /// <summary>
    /// 参数3
    /// default:10
    /// </summary>
    private object _data_3 = null;
    public int  data_3 {
    	get {
    		return (int)_data_3 ;
    	}
    }
    /// <summary>
    /// 参数4
    /// default:11
    /// </summary>
    private object _data_4 = null;
    public float  data_4 {
    	get {
    		return (float)_data_4 ;
    	}
    }
    /// <summary>
    /// 参数5
    /// default:12
    /// </summary>
    private object _data_5 = null;
    public string  data_5 {
    	get {
    		return (string)_data_5 ;
    	}
    }
    /// <summary>
    /// 参数6
    /// default:13
    /// </summary>
    private object _data_6 = null;
    public string  data_6 {
    	get {
    		return (string)_data_6 ;
    	}
    }
    /// <summary>
    /// 无视闪避
    /// default:14
    /// </summary>
    private object _ingore_dodge = null;
    public int  ingore_dodge {
    	get {
    		return (int)_ingore_dodge ;
    	}
    }
    /// <summary>
    /// buff描述
    /// default:15
    /// </summary>
    private object _buff_describe = null;
    public string  buff_describe {
    	get {
    		return (string)_buff_describe ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_desc = (element.Attribute("desc"));
		this["desc"] = _desc;
		// A missing attribute gives 0 for every integer field.
		_goal = System.Convert.ToInt32(element.Attribute("goal"));
		this["goal"] = _goal;
		_hurt_type = System.Convert.ToInt32(element.Attribute("hurt_type"));
		this["hurt_type"] = _hurt_type;
		_calculate_type = System.Convert.ToInt32(element.Attribute("calculate_type"));
		this["calculate_type"] = _calculate_type;
		_atk__coefficient = (float)Convert.ToDouble(element.Attribute("atk__coefficient"));
		this["atk__coefficient"] = _atk__coefficient;
		_hurt_coefficient = (float)Convert.ToDouble(element.Attribute("hurt_coefficient"));
		this["hurt_coefficient"] = _hurt_coefficient;
		_effect_hit = System.Convert.ToInt32(element.Attribute("effect_hit"));
		this["effect_hit"] = _effect_hit;
		_status_id = System.Convert.ToInt32(element.Attribute("status_id"));
		this["status_id"] = _status_id;
		_data_1 = System.Convert.ToInt32(element.Attribute("data_1"));
		this["data_1"] = _data_1;
		_data_2 = System.Convert.ToInt32(element.Attribute("data_2"));
		this["data_2"] = _data_2;
		_data_3 = System.Convert.ToInt32(element.Attribute("data_3"));
		this["data_3"] = _data_3;
		// data_4 is the only numbered parameter read as a float; data_1 to data_3 are integers, so
		// fractional text there throws FormatException.
		_data_4 = (float)Convert.ToDouble(element.Attribute("data_4"));
		this["data_4"] = _data_4;
		// data_5 and data_6 are stored as raw strings and are null when absent; nothing here
		// splits or validates them.
		_data_5 = (element.Attribute("data_5"));
		this["data_5"] = _data_5;
		_data_6 = (element.Attribute("data_6"));
		this["data_6"] = _data_6;
		// Read as a plain integer, so any numeric value is accepted, not only 0 or 1.
		_ingore_dodge = System.Convert.ToInt32(element.Attribute("ingore_dodge"));
		this["ingore_dodge"] = _ingore_dodge;
		_buff_describe = (element.Attribute("buff_describe"));
		this["buff_describe"] = _buff_describe;
	}
}

public class SkillMagicConfig : ConfigDataBase<SkillMagicConfigItem> {
	public SkillMagicConfig (){
		_fileName = "export_xml/skill_magic_config.bytes";
	}
}
