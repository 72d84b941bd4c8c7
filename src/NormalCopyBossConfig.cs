/*
 * Turns each XML element of the boss table into one typed record, and names the file the table is
 * read from. NormalCopyBossConfigItem.Parse reads every attribute from a SecurityElement and
 * converts the numeric ones with Convert. It keeps each result twice: boxed in a private object
 * field, and under the attribute's own name through the inherited string indexer. The public
 * properties unbox those fields when read, so Parse must run before any int or float property is
 * read. NormalCopyBossConfig's constructor does nothing but set the inherited _fileName.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class NormalCopyBossConfigItem : ConfigDataItemBase
{
	/// <summary>
	/// The fields are typed object so that the same boxed value can go straight into the indexer.
	/// Each getter's cast must name exactly the type Parse boxed, or the read throws
	/// InvalidCastException. Reading an int or float property before Parse has run throws
	/// NullReferenceException, because unboxing null fails.
	/// </summary>
	private object _hero_id;
	public int hero_id { get { return (int)_hero_id; } }
	private object _hero_view;
	public string hero_view { get { return (string)_hero_view; } }
	private object _hero_name;
	public string hero_name { get { return (string)_hero_name; } }
	private object _hero_prop;
	public int hero_prop { get { return (int)_hero_prop; } }
	private object _boss;
	/// <summary>
	/// boss is parsed as a float, not an int, so a fractional attribute such as "1.5" is kept as
	/// 1.5f instead of being rejected.
	/// </summary>
	public float boss { get { return (float)_boss; } }
	private object _hero_lvl;
	public int hero_lvl { get { return (int)_hero_lvl; } }
	private object _atk_time;
	public float atk_time { get { return (float)_atk_time; } }
	private object _speed;
	public int speed { get { return (int)_speed; } }
	private object _hero_power;
	public int hero_power { get { return (int)_hero_power; } }
	private object _armor;
	public int armor { get { return (int)_armor; } }
	private object _dodge;
	public int dodge { get { return (int)_dodge; } }
	private object _physical;
	public int physical { get { return (int)_physical; } }
	private object _water_atk;
	public int water_atk { get { return (int)_water_atk; } }
	private object _fire_atk;
	public int fire_atk { get { return (int)_fire_atk; } }
	private object _wind_atk;
	public int wind_atk { get { return (int)_wind_atk; } }
	private object _water_res;
	public int water_res { get { return (int)_water_res; } }
	private object _fire_res;
	public int fire_res { get { return (int)_fire_res; } }
	private object _wind_res;
	public int wind_res { get { return (int)_wind_res; } }
	private object _crit;
	public int crit { get { return (int)_crit; } }
	private object _reward_xp;
	/// <summary>
	/// reward_xp and reward_money are copied as raw attribute text with no conversion. Any format
	/// therefore loads here, and a missing attribute reads back as null.
	/// </summary>
	public string reward_xp { get { return (string)_reward_xp; } }
	private object _reward_money;
	public string reward_money { get { return (string)_reward_money; } }
	private object _reward_chest;
	public int reward_chest { get { return (int)_reward_chest; } }
	private object _avatar;
	public string avatar { get { return (string)_avatar; } }
	private object _boss_describe;
	public string boss_describe { get { return (string)_boss_describe; } }
	private object _skill_1;
	public int skill_1 { get { return (int)_skill_1; } }
	private object _skill_2;
	public int skill_2 { get { return (int)_skill_2; } }
	private object _skill_3;
	public int skill_3 { get { return (int)_skill_3; } }
	private object _phase;
	public int phase { get { return (int)_phase; } }
	/// <summary>
	/// _key is declared in the base class. This property exposes the raw attribute text, which is
	/// null when the element has no key attribute.
	/// </summary>
	public string key{ get { return _key; } }

	/// <summary>
	/// Sets every field from the element in one pass, replacing values from any earlier call. A
	/// missing attribute makes Attribute return null; Convert turns that into 0 for numeric fields,
	/// and string fields keep the null. Non-integer text such as "2.5" for hero_lvl makes
	/// Convert.ToInt32 throw FormatException, and the fields after it are then not updated.
	/// </summary>
	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		// Mirroring into the indexer lets other code look the value up by attribute name. The
		// object stored there is the same boxed value the field holds.
		this["key"] = _key;
		_hero_id = Convert.ToInt32(element.Attribute("hero_id"));
		this["hero_id"] = _hero_id;
		_hero_view = element.Attribute("hero_view");
		this["hero_view"] = _hero_view;
		_hero_name = element.Attribute("hero_name");
		this["hero_name"] = _hero_name;
		_hero_prop = Convert.ToInt32(element.Attribute("hero_prop"));
		this["hero_prop"] = _hero_prop;
		_boss = (float)Convert.ToDouble(element.Attribute("boss"));
		this["boss"] = _boss;
		_hero_lvl = Convert.ToInt32(element.Attribute("hero_lvl"));
		this["hero_lvl"] = _hero_lvl;
		_atk_time = (float)Convert.ToDouble(element.Attribute("atk_time"));
		this["atk_time"] = _atk_time;
		_speed = Convert.ToInt32(element.Attribute("speed"));
		this["speed"] = _speed;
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
		_reward_xp = element.Attribute("reward_xp");
		this["reward_xp"] = _reward_xp;
		_reward_money = element.Attribute("reward_money");
		this["reward_money"] = _reward_money;
		_reward_chest = Convert.ToInt32(element.Attribute("reward_chest"));
		this["reward_chest"] = _reward_chest;
		_avatar = element.Attribute("avatar");
		this["avatar"] = _avatar;
		_boss_describe = element.Attribute("boss_describe");
		this["boss_describe"] = _boss_describe;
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
public class NormalCopyBossConfig: ConfigDataBase<NormalCopyBossConfigItem>
{
	public NormalCopyBossConfig()
	{
		_fileName = "export_xml/normal_copy_boss_config.bytes";
	}
}
