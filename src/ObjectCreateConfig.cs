/*
 * Parses rows of a key and an integer phase into ObjectCreateConfigItem. A missing phase gives 0,
 * and non-integer text throws FormatException. ObjectCreateConfig only sets its file path.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class ObjectCreateConfigItem : ConfigDataItemBase
{
	private object _phase;
	public int phase { get { return (int)_phase; } }
	public string key{ get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_phase = Convert.ToInt32(element.Attribute("phase"));
		this["phase"] = _phase;
	}
}
public class ObjectCreateConfig: ConfigDataBase<ObjectCreateConfigItem>
{
	public ObjectCreateConfig()
	{
		_fileName = "export_xml/object_create_config.bytes";
	}
}
