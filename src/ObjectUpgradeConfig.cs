/*
 * Parses each XML element of the upgrade table into an ObjectUpgradeConfigItem and names the
 * source file. Parse converts the int and float attributes with Convert, keeps the text ones as
 * they are, and stores every value boxed in a private field and under its name in the inherited
 * indexer. The typed properties unbox those fields, so they depend on Parse having run.
 * ObjectUpgradeConfig only sets _fileName.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class ObjectUpgradeConfigItem : ConfigDataItemBase
{
	private object _hero_id;
	public int hero_id { get { return (int)_hero_id; } }
	private object _next_phase;
	public int next_phase { get { return (int)_next_phase; } }
	private object _hp;
	public int hp { get { return (int)_hp; } }
	private object _hp_grow;
	public float hp_grow { get { return (float)_hp_grow; } }
	/// <summary>
	/// need_item1_id parses to an int, but need_item2_id and need_item3_id stay strings, so
	/// comparing ids across the three slots needs a conversion. The item counts are ints in every
	/// slot.
	/// </summary>
	private object _need_item1_id;
	public int need_item1_id { get { return (int)_need_item1_id; } }
	private object _item1_num;
	public int item1_num { get { return (int)_item1_num; } }
	private object _need_item2_id;
	public string need_item2_id { get { return (string)_need_item2_id; } }
	private object _item2_num;
	public int item2_num { get { return (int)_item2_num; } }
	private object _need_item3_id;
	public string need_item3_id { get { return (string)_need_item3_id; } }
	private object _item3_num;
	public int item3_num { get { return (int)_item3_num; } }
	private object _unlock_skill;
	public int unlock_skill { get { return (int)_unlock_skill; } }
	private object _colour;
	public string colour { get { return (string)_colour; } }
	private object _resolve;
	public int resolve { get { return (int)_resolve; } }
	private object _charm;
	public int charm { get { return (int)_charm; } }
	private object _base_colour;
	public int base_colour { get { return (int)_base_colour; } }
	public string key{ get { return _key; } }

	/// <summary>
	/// Overwrites all fields in attribute order. A missing item2_num becomes 0 while a missing
	/// need_item2_id stays null, so an empty second slot reads as a null id with a count of 0.
	/// Non-integer numeric text throws FormatException.
	/// </summary>
	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_hero_id = Convert.ToInt32(element.Attribute("hero_id"));
		this["hero_id"] = _hero_id;
		_next_phase = Convert.ToInt32(element.Attribute("next_phase"));
		this["next_phase"] = _next_phase;
		_hp = Convert.ToInt32(element.Attribute("hp"));
		this["hp"] = _hp;
		// hp_grow is read as a double with the current culture and then narrowed to float. For
		// example, "0.1" gives 0.1f where '.' is the separator.
		_hp_grow = (float)Convert.ToDouble(element.Attribute("hp_grow"));
		this["hp_grow"] = _hp_grow;
		_need_item1_id = Convert.ToInt32(element.Attribute("need_item1_id"));
		this["need_item1_id"] = _need_item1_id;
		_item1_num = Convert.ToInt32(element.Attribute("item1_num"));
		this["item1_num"] = _item1_num;
		_need_item2_id = element.Attribute("need_item2_id");
		this["need_item2_id"] = _need_item2_id;
		_item2_num = Convert.ToInt32(element.Attribute("item2_num"));
		this["item2_num"] = _item2_num;
		_need_item3_id = element.Attribute("need_item3_id");
		this["need_item3_id"] = _need_item3_id;
		_item3_num = Convert.ToInt32(element.Attribute("item3_num"));
		this["item3_num"] = _item3_num;
		_unlock_skill = Convert.ToInt32(element.Attribute("unlock_skill"));
		this["unlock_skill"] = _unlock_skill;
		_colour = element.Attribute("colour");
		this["colour"] = _colour;
		_resolve = Convert.ToInt32(element.Attribute("resolve"));
		this["resolve"] = _resolve;
		_charm = Convert.ToInt32(element.Attribute("charm"));
		this["charm"] = _charm;
		_base_colour = Convert.ToInt32(element.Attribute("base_colour"));
		this["base_colour"] = _base_colour;
	}
}
public class ObjectUpgradeConfig: ConfigDataBase<ObjectUpgradeConfigItem>
{
	public ObjectUpgradeConfig()
	{
		_fileName = "export_xml/object_upgrade_config.bytes";
	}
}
