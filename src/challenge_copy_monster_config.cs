using System;

public class ChallengeCopyMonsterConfigItem : ConfigDataItemBase
{
    public ChallengeCopyMonsterConfigItem()
    {
    }

    /// <summary>
    /// Returns the inherited _key exactly as read from the "key" attribute; it stays a string and
    /// is never converted.
    /// </summary>
    public string key
    {
        get
        {
            return _key;
        }
    }

    public int hero_id
    {
        get
        {
			return (int)_hero_id;
        }
    }

    public string hero_view
    {
        get
        {
			return (string)_hero_view;
        }
    }

    public string hero_name
    {
        get
        {
			return (string)_hero_name;
        }
    }

    public int hero_prop
    {
        get
        {
			return (int)_hero_prop;
        }
    }

    /// <summary>
    /// Unboxes a float, which works only because Parse casts the double to float before boxing;
    /// unboxing a boxed double as float would throw InvalidCastException.
    /// </summary>
    public float boss
    {
        get
        {
			return (float)_boss;
        }
    }

    public int hero_lvl
    {
        get
        {
			return (int)_hero_lvl;
        }
    }

    public float atk_time
    {
        get
        {
			return (float)_atk_time;
        }
    }

    public int hero_power
    {
        get
        {
			return (int)_hero_power;
        }
    }

    public int armor
    {
        get
        {
			return (int)_armor;
        }
    }

    public int dodge
    {
        get
        {
			return (int)_dodge;
        }
    }

    public int physical
    {
        get
        {
			return (int)_physical;
        }
    }

    public int water_atk
    {
        get
        {
			return (int)_water_atk;
        }
    }

    public int fire_atk
    {
        get
        {
			return (int)_fire_atk;
        }
    }

    public int wind_atk
    {
        get
        {
			return (int)_wind_atk;
        }
    }

    public int water_res
    {
        get
        {
			return (int)_water_res;
        }
    }

    public int fire_res
    {
        get
        {
			return (int)_fire_res;
        }
    }

    public int wind_res
    {
        get
        {
			return (int)_wind_res;
        }
    }

    public int crit
    {
        get
        {
			return (int)_crit;
        }
    }

    public string boss_describe
    {
        get
        {
			return (string)_boss_describe;
        }
    }

    public string avatar
    {
        get
        {
			return (string)_avatar;
        }
    }

    public int skill_1
    {
        get
        {
			return (int)_skill_1;
        }
    }

    public int skill_2
    {
        get
        {
			return (int)_skill_2;
        }
    }

    public int skill_3
    {
        get
        {
			return (int)_skill_3;
        }
    }

    public int phase
    {
        get
        {
			return (int)_phase;
        }
    }

    /// <summary>
    /// Each field holds a boxed int, float or string, or null until Parse assigns it; the type is
    /// fixed by the conversion in Parse and must match the cast in the matching getter.
    /// </summary>
    private object	_hero_id		;
    private object	_hero_view		;
    private object	_hero_name		;
    private object	_hero_prop		;
    private object	_boss		;
    private object	_hero_lvl		;
    private object	_atk_time		;
    private object	_hero_power		;
    private object	_armor		;
    private object	_dodge		;
    private object	_physical		;
    private object	_water_atk		;
    private object	_fire_atk		;
    private object	_wind_atk		;
    private object	_water_res		;
    private object	_fire_res		;
    private object	_wind_res		;
    private object	_crit		;
    private object	_boss_describe		;
    private object	_avatar		;
    private object	_skill_1		;
    private object	_skill_2		;
    private object	_skill_3		;
    private object	_phase		;

    /// <summary>
    /// Assigns fields in declaration order; if a conversion throws, fields already set keep their
    /// new values and later ones keep what they had, so the item is left half filled.
    /// </summary>
    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		// A missing attribute yields null, which Convert.ToInt32 turns into 0; text like "12"
		// becomes 12, while "abc" throws FormatException and a value past Int32 range throws
		// OverflowException.
		_hero_id = Convert.ToInt32(element.Attribute("hero_id"));
		this["hero_id"] = _hero_id;
        
		// String attributes are stored as read, so a missing one leaves null both here and in the
		// indexer.
		_hero_view = element.Attribute("hero_view");
		this["hero_view"] = _hero_view;
        
		_hero_name = element.Attribute("hero_name");
		this["hero_name"] = _hero_name;
        
		_hero_prop = Convert.ToInt32(element.Attribute("hero_prop"));
		this["hero_prop"] = _hero_prop;
        
		// Parsed as double, then narrowed to float before boxing, e.g. "1.5" becomes 1.5f; a
		// missing attribute gives 0.
		_boss = (float)Convert.ToDouble(element.Attribute("boss"));
		this["boss"] = _boss;
        
		_hero_lvl = Convert.ToInt32(element.Attribute("hero_lvl"));
		this["hero_lvl"] = _hero_lvl;
        
		_atk_time = (float)Convert.ToDouble(element.Attribute("atk_time"));
		this["atk_time"] = _atk_time;
        
		_hero_power = Convert.ToInt32(element.Attribute("hero_power"));
		this["hero_power"] = _hero_power;
        
		_armor = Convert.ToInt32(element.Attribute("armor"));
		this["armor"] = _armor;
        
		_dodge = Convert.ToInt32(element.Attribute("dodge"));
		this["dodge"] = _dodge;
        
		_physical = Convert.ToInt32(element.Attribute("physical"));
		this["physical"] = _physical;
        
		_water_atk = Convert.ToInt32(element.Attribute("water_atk"));
		this["water_atk"] = _water_atk;
        
		_fire_atk = Convert.ToInt32(element.Attribute("fire_atk"));
		this["fire_atk"] = _fire_atk;
        
		_wind_atk = Convert.ToInt32(element.Attribute("wind_atk"));
		this["wind_atk"] = _wind_atk;
        
		_water_res = Convert.ToInt32(element.Attribute("water_res"));
		this["water_res"] = _water_res;
        
		_fire_res = Convert.ToInt32(element.Attribute("fire_res"));
		this["fire_res"] = _fire_res;
        
		_wind_res = Convert.ToInt32(element.Attribute("wind_res"));
		this["wind_res"] = _wind_res;
        
		_crit = Convert.ToInt32(element.Attribute("crit"));
		this["crit"] = _crit;
        
		_boss_describe = element.Attribute("boss_describe");
		this["boss_describe"] = _boss_describe;
        
		_avatar = element.Attribute("avatar");
		this["avatar"] = _avatar;
        
		_skill_1 = Convert.ToInt32(element.Attribute("skill_1"));
		this["skill_1"] = _skill_1;
        
		_skill_2 = Convert.ToInt32(element.Attribute("skill_2"));
		this["skill_2"] = _skill_2;
        
		_skill_3 = Convert.ToInt32(element.Attribute("skill_3"));
		this["skill_3"] = _skill_3;
        
		_phase = Convert.ToInt32(element.Attribute("phase"));
		this["phase"] = _phase;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class ChallengeCopyMonsterConfig : ConfigDataBase<ChallengeCopyMonsterConfigItem>
{
    public ChallengeCopyMonsterConfig()
    {
        // Only sets the inherited _fileName; no items are parsed in the constructor.
        _fileName = "export_xml/challenge_copy_monster_config.bytes";
    }

}
