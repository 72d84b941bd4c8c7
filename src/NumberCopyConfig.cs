/*
 * Parses rows holding a key and an integer lvl_require into NumberCopyConfigItem, storing each
 * value both in a boxed field and in the string indexer. NumberCopyConfig only sets the source
 * file path.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class NumberCopyConfigItem : ConfigDataItemBase
{
	private object _lvl_require;
	public int lvl_require { get { return (int)_lvl_require; } }
	public string key{ get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_lvl_require = Convert.ToInt32(element.Attribute("lvl_require"));
		this["lvl_require"] = _lvl_require;
	}
}
public class NumberCopyConfig: ConfigDataBase<NumberCopyConfigItem>
{
	public NumberCopyConfig()
	{
		_fileName = "export_xml/number_copy_config.bytes";
	}
}
