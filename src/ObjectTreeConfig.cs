/*
 * Parses rows of a key, an integer gold and a raw product_fruit string into ObjectTreeConfigItem.
 * A missing gold gives 0, and a missing product_fruit gives null. ObjectTreeConfig only sets its
 * file path.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class ObjectTreeConfigItem : ConfigDataItemBase
{
	private object _gold;
	public int gold { get { return (int)_gold; } }
	private object _product_fruit;
	public string product_fruit { get { return (string)_product_fruit; } }
	public string key{ get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_gold = Convert.ToInt32(element.Attribute("gold"));
		this["gold"] = _gold;
		_product_fruit = element.Attribute("product_fruit");
		this["product_fruit"] = _product_fruit;
	}
}
public class ObjectTreeConfig: ConfigDataBase<ObjectTreeConfigItem>
{
	public ObjectTreeConfig()
	{
		_fileName = "export_xml/object_tree_config.bytes";
	}
}
