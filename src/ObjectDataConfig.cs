/*
 * Parses each XML element of the object data table into an ObjectDataConfigItem and names the
 * source file. Parse reads the attributes in a fixed order, converts ints and floats with Convert,
 * and keeps text attributes as they are. Each value is boxed into a private object field and
 * mirrored under its attribute name in the inherited indexer, and the typed properties unbox those
 * fields. ObjectDataConfig's constructor only sets _fileName.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class ObjectDataConfigItem : ConfigDataItemBase
{
	private object _name;
	public string name { get { return (string)_name; } }
	private object _desc;
	public string desc { get { return (string)_desc; } }
	private object _state;
	public int state { get { return (int)_state; } }
	private object _hero_prop;
	public int hero_prop { get { return (int)_hero_prop; } }
	/// <summary>
	/// attack_speed and atk_time are boxed as floats in Parse, while the other numbers are boxed as
	/// ints. Each getter's cast must track Parse, or the read throws InvalidCastException.
	/// </summary>
	private object _attack_speed;
	public float attack_speed { get { return (float)_attack_speed; } }
	private object _atk_time;
	public float atk_time { get { return (float)_atk_time; } }
	private object _avatar;
	public string avatar { get { return (string)_avatar; } }
	private object _view_id;
	public string view_id { get { return (string)_view_id; } }
	private object _icon;
	public string icon { get { return (string)_icon; } }
	private object _skill_1;
	public int skill_1 { get { return (int)_skill_1; } }
	private object _skill_2;
	public int skill_2 { get { return (int)_skill_2; } }
	private object _skill_3;
	public int skill_3 { get { return (int)_skill_3; } }
	private object _skill_4;
	public int skill_4 { get { return (int)_skill_4; } }
	private object _playhead;
	public string playhead { get { return (string)_playhead; } }
	private object _action;
	public string action { get { return (string)_action; } }
	private object _action_name;
	public string action_name { get { return (string)_action_name; } }
	public string key{ get { return _key; } }

	/// <summary>
	/// Overwrites all fields from the element. Missing numeric attributes become 0, and missing
	/// text attributes stay null. Non-integer text for state or a skill makes Convert.ToInt32 throw
	/// FormatException, leaving the later fields not updated.
	/// </summary>
	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_name = element.Attribute("name");
		this["name"] = _name;
		_desc = element.Attribute("desc");
		this["desc"] = _desc;
		_state = Convert.ToInt32(element.Attribute("state"));
		this["state"] = _state;
		_hero_prop = Convert.ToInt32(element.Attribute("hero_prop"));
		this["hero_prop"] = _hero_prop;
		_attack_speed = (float)Convert.ToDouble(element.Attribute("attack_speed"));
		this["attack_speed"] = _attack_speed;
		_atk_time = (float)Convert.ToDouble(element.Attribute("atk_time"));
		this["atk_time"] = _atk_time;
		_avatar = element.Attribute("avatar");
		this["avatar"] = _avatar;
		// view_id is kept as a string, unlike the int skill ids, so values containing non-digits
		// load unchanged.
		_view_id = element.Attribute("view_id");
		this["view_id"] = _view_id;
		_icon = element.Attribute("icon");
		this["icon"] = _icon;
		_skill_1 = Convert.ToInt32(element.Attribute("skill_1"));
		this["skill_1"] = _skill_1;
		_skill_2 = Convert.ToInt32(element.Attribute("skill_2"));
		this["skill_2"] = _skill_2;
		_skill_3 = Convert.ToInt32(element.Attribute("skill_3"));
		this["skill_3"] = _skill_3;
		_skill_4 = Convert.ToInt32(element.Attribute("skill_4"));
		this["skill_4"] = _skill_4;
		_playhead = element.Attribute("playhead");
		this["playhead"] = _playhead;
		_action = element.Attribute("action");
		this["action"] = _action;
		_action_name = element.Attribute("action_name");
		this["action_name"] = _action_name;
	}
}
public class ObjectDataConfig: ConfigDataBase<ObjectDataConfigItem>
{
	public ObjectDataConfig()
	{
		_fileName = "export_xml/object_data_config.bytes";
	}
}
