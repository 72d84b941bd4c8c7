/*
 * Parses rows of a key, integer exp, max_hero_lv and hero_exp_money, and a raw open_function
 * string into PlayerBaseConfigItem. Each value is boxed into a field and mirrored in the inherited
 * indexer. PlayerBaseConfig only sets its file path.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class PlayerBaseConfigItem : ConfigDataItemBase
{
	/// <summary>
	/// Unlike ObjectBaseConfigItem, exp and hero_exp_money are parsed as ints here. Text that is
	/// not a whole number throws FormatException, and a missing attribute gives 0.
	/// </summary>
	private object _exp;
	public int exp { get { return (int)_exp; } }
	private object _max_hero_lv;
	public int max_hero_lv { get { return (int)_max_hero_lv; } }
	private object _hero_exp_money;
	public int hero_exp_money { get { return (int)_hero_exp_money; } }
	private object _open_function;
	public string open_function { get { return (string)_open_function; } }
	public string key{ get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_exp = Convert.ToInt32(element.Attribute("exp"));
		this["exp"] = _exp;
		_max_hero_lv = Convert.ToInt32(element.Attribute("max_hero_lv"));
		this["max_hero_lv"] = _max_hero_lv;
		_hero_exp_money = Convert.ToInt32(element.Attribute("hero_exp_money"));
		this["hero_exp_money"] = _hero_exp_money;
		_open_function = element.Attribute("open_function");
		this["open_function"] = _open_function;
	}
}
public class PlayerBaseConfig: ConfigDataBase<PlayerBaseConfigItem>
{
	public PlayerBaseConfig()
	{
		_fileName = "export_xml/player_base_config.bytes";
	}
}
