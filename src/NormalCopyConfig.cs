/*
 * Reads the rows of a table, one XML element each, into typed NormalCopyConfigItem records, and
 * names the source file. Parse converts each attribute with Convert and stores the result boxed in
 * a private object field. It also stores the result under the attribute's name through the
 * inherited indexer, and the public properties unbox the fields. NormalCopyConfig's constructor
 * only assigns the inherited _fileName.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class NormalCopyConfigItem : ConfigDataItemBase
{
	private object _name;
	public string name { get { return (string)_name; } }
	private object _sence;
	public string sence { get { return (string)_sence; } }
	private object _pic;
	public int pic { get { return (int)_pic; } }
	/// <summary>
	/// next_key is held as an int, but key is the raw attribute string, so comparing the two needs
	/// a conversion on one side.
	/// </summary>
	private object _next_key;
	public int next_key { get { return (int)_next_key; } }
	private object _exp_one;
	public int exp_one { get { return (int)_exp_one; } }
	private object _on_exp;
	public int on_exp { get { return (int)_on_exp; } }
	private object _money_one;
	public int money_one { get { return (int)_money_one; } }
	private object _on_money;
	public int on_money { get { return (int)_on_money; } }
	private object _hero_power;
	public int hero_power { get { return (int)_hero_power; } }
	private object _time;
	public int time { get { return (int)_time; } }
	private object _reward_item;
	public int reward_item { get { return (int)_reward_item; } }
	private object _number;
	public int number { get { return (int)_number; } }
	/// <summary>
	/// drop_chance and drop_chance2 are the only float fields here, and every other number unboxes
	/// as int. Each getter's cast must match the type boxed in Parse, or the read throws
	/// InvalidCastException.
	/// </summary>
	private object _drop_chance;
	public float drop_chance { get { return (float)_drop_chance; } }
	private object _chest_lvl;
	public int chest_lvl { get { return (int)_chest_lvl; } }
	private object _reward_item2;
	public int reward_item2 { get { return (int)_reward_item2; } }
	private object _number2;
	public int number2 { get { return (int)_number2; } }
	private object _drop_chance2;
	public float drop_chance2 { get { return (float)_drop_chance2; } }
	public string key{ get { return _key; } }

	/// <summary>
	/// Fills every field in attribute order. A missing attribute makes Attribute return null, which
	/// becomes 0 for numeric fields and stays null for name and sence. Text such as "3.0" for pic
	/// makes Convert.ToInt32 throw FormatException and stops the pass, leaving the later fields not
	/// updated.
	/// </summary>
	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_name = element.Attribute("name");
		this["name"] = _name;
		_sence = element.Attribute("sence");
		this["sence"] = _sence;
		_pic = Convert.ToInt32(element.Attribute("pic"));
		this["pic"] = _pic;
		_next_key = Convert.ToInt32(element.Attribute("next_key"));
		this["next_key"] = _next_key;
		_exp_one = Convert.ToInt32(element.Attribute("exp_one"));
		this["exp_one"] = _exp_one;
		_on_exp = Convert.ToInt32(element.Attribute("on_exp"));
		this["on_exp"] = _on_exp;
		_money_one = Convert.ToInt32(element.Attribute("money_one"));
		this["money_one"] = _money_one;
		_on_money = Convert.ToInt32(element.Attribute("on_money"));
		this["on_money"] = _on_money;
		_hero_power = Convert.ToInt32(element.Attribute("hero_power"));
		this["hero_power"] = _hero_power;
		_time = Convert.ToInt32(element.Attribute("time"));
		this["time"] = _time;
		_reward_item = Convert.ToInt32(element.Attribute("reward_item"));
		this["reward_item"] = _reward_item;
		_number = Convert.ToInt32(element.Attribute("number"));
		this["number"] = _number;
		// Parsed through double with the current culture's decimal separator, then narrowed to
		// float. For example, "0.3" becomes 0.3f where '.' is the separator.
		_drop_chance = (float)Convert.ToDouble(element.Attribute("drop_chance"));
		this["drop_chance"] = _drop_chance;
		_chest_lvl = Convert.ToInt32(element.Attribute("chest_lvl"));
		this["chest_lvl"] = _chest_lvl;
		_reward_item2 = Convert.ToInt32(element.Attribute("reward_item2"));
		this["reward_item2"] = _reward_item2;
		_number2 = Convert.ToInt32(element.Attribute("number2"));
		this["number2"] = _number2;
		_drop_chance2 = (float)Convert.ToDouble(element.Attribute("drop_chance2"));
		this["drop_chance2"] = _drop_chance2;
	}
}
public class NormalCopyConfig: ConfigDataBase<NormalCopyConfigItem>
{
	public NormalCopyConfig()
	{
		_fileName = "export_xml/normal_copy_config.bytes";
	}
}
