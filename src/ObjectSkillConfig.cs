/*
 * Parses each XML element of the skill table into an ObjectSkillConfigItem and names its source
 * file. Parse converts the numeric attributes with Convert and keeps the text ones as they are.
 * Each value is stored boxed in a private object field and again under its name in the inherited
 * indexer. ObjectSkillConfig's constructor only sets _fileName.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class ObjectSkillConfigItem : ConfigDataItemBase
{
	private object _name;
	public string name { get { return (string)_name; } }
	private object _desc;
	public string desc { get { return (string)_desc; } }
	private object _trigger_type;
	public int trigger_type { get { return (int)_trigger_type; } }
	private object _hurt_type;
	public int hurt_type { get { return (int)_hurt_type; } }
	/// <summary>
	/// value is the only float here, parsed with the current culture's format. For example, "0.5"
	/// gives 0.5f where '.' is the separator.
	/// </summary>
	private object _value;
	public float value { get { return (float)_value; } }
	private object _status_pro;
	public int status_pro { get { return (int)_status_pro; } }
	private object _effect_1;
	public int effect_1 { get { return (int)_effect_1; } }
	private object _effect_2;
	public int effect_2 { get { return (int)_effect_2; } }
	private object _effect_3;
	public int effect_3 { get { return (int)_effect_3; } }
	private object _effect_4;
	public int effect_4 { get { return (int)_effect_4; } }
	private object _effect_5;
	public int effect_5 { get { return (int)_effect_5; } }
	/// <summary>
	/// support_skill stays raw text while effect_1 to effect_5 are ints, so its contents are not
	/// split or checked here.
	/// </summary>
	private object _support_skill;
	public string support_skill { get { return (string)_support_skill; } }
	private object _icon;
	public string icon { get { return (string)_icon; } }
	public string key{ get { return _key; } }

	/// <summary>
	/// Missing numeric attributes become 0, and missing name, desc, support_skill or icon stay
	/// null. Non-integer text for an int field throws FormatException and stops the pass.
	/// </summary>
	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_name = element.Attribute("name");
		this["name"] = _name;
		_desc = element.Attribute("desc");
		this["desc"] = _desc;
		_trigger_type = Convert.ToInt32(element.Attribute("trigger_type"));
		this["trigger_type"] = _trigger_type;
		_hurt_type = Convert.ToInt32(element.Attribute("hurt_type"));
		this["hurt_type"] = _hurt_type;
		_value = (float)Convert.ToDouble(element.Attribute("value"));
		this["value"] = _value;
		_status_pro = Convert.ToInt32(element.Attribute("status_pro"));
		this["status_pro"] = _status_pro;
		_effect_1 = Convert.ToInt32(element.Attribute("effect_1"));
		this["effect_1"] = _effect_1;
		_effect_2 = Convert.ToInt32(element.Attribute("effect_2"));
		this["effect_2"] = _effect_2;
		_effect_3 = Convert.ToInt32(element.Attribute("effect_3"));
		this["effect_3"] = _effect_3;
		_effect_4 = Convert.ToInt32(element.Attribute("effect_4"));
		this["effect_4"] = _effect_4;
		_effect_5 = Convert.ToInt32(element.Attribute("effect_5"));
		this["effect_5"] = _effect_5;
		_support_skill = element.Attribute("support_skill");
		this["support_skill"] = _support_skill;
		_icon = element.Attribute("icon");
		this["icon"] = _icon;
	}
}
public class ObjectSkillConfig: ConfigDataBase<ObjectSkillConfigItem>
{
	public ObjectSkillConfig()
	{
		_fileName = "export_xml/object_skill_config.bytes";
	}
}
