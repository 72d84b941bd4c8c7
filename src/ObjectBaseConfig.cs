/*
 * Parses rows made of a key and four attributes into ObjectBaseConfigItem, storing each value in a
 * boxed field and under its name in the inherited indexer. ObjectBaseConfig only sets its file
 * path.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class ObjectBaseConfigItem : ConfigDataItemBase
{
	/// <summary>
	/// exp and hero_exp_money are kept as raw strings, unlike the int versions in
	/// PlayerBaseConfigItem, so text that is not a plain integer loads here without error.
	/// </summary>
	private object _exp;
	public string exp { get { return (string)_exp; } }
	private object _max_hero_lv;
	public int max_hero_lv { get { return (int)_max_hero_lv; } }
	private object _hero_exp_money;
	public string hero_exp_money { get { return (string)_hero_exp_money; } }
	private object _open_function;
	public string open_function { get { return (string)_open_function; } }
	public string key{ get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_exp = element.Attribute("exp");
		this["exp"] = _exp;
		_max_hero_lv = Convert.ToInt32(element.Attribute("max_hero_lv"));
		this["max_hero_lv"] = _max_hero_lv;
		_hero_exp_money = element.Attribute("hero_exp_money");
		this["hero_exp_money"] = _hero_exp_money;
		_open_function = element.Attribute("open_function");
		this["open_function"] = _open_function;
	}
}
public class ObjectBaseConfig: ConfigDataBase<ObjectBaseConfigItem>
{
	public ObjectBaseConfig()
	{
		_fileName = "export_xml/object_base_config.bytes";
	}
}
