/*
 * Parses rows of a key and two integers, reward and num, into PointsConfigItem, storing each value
 * in a boxed field and under its name in the indexer. A missing attribute gives 0. PointsConfig
 * only sets its file path.
 */
using System;
using System.Security;
using System.Xml.XPath;

public class PointsConfigItem : ConfigDataItemBase
{
	private object _reward;
	public int reward { get { return (int)_reward; } }
	private object _num;
	public int num { get { return (int)_num; } }
	public string key{ get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
		_reward = Convert.ToInt32(element.Attribute("reward"));
		this["reward"] = _reward;
		_num = Convert.ToInt32(element.Attribute("num"));
		this["num"] = _num;
	}
}
public class PointsConfig: ConfigDataBase<PointsConfigItem>
{
	public PointsConfig()
	{
		_fileName = "export_xml/points_config.bytes";
	}
}
