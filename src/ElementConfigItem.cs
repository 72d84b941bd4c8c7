using System.Security;

/// <summary>
/// One row of element_config. Nothing reads its columns, so only the key is kept.
/// </summary>
public class ElementConfigItem : ConfigDataItemBase
{
	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		this["key"] = _key;
	}
}
