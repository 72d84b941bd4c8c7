/*
 * Parses a consume copy entry whose price stays a raw string and whose resetting is converted to
 * int, storing both in fields and the inherited indexer; ConsumeCopyConfig only sets _fileName.
 */
using System;

public class ConsumeCopyConfigItem : ConfigDataItemBase
{
    public ConsumeCopyConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string price
    {
        get
        {
			return (string)_price;
        }
    }

    public int resetting
    {
        get
        {
			return (int)_resetting;
        }
    }

    private object	_price		;
    private object	_resetting		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_price = element.Attribute("price");
		this["price"] = _price;
        
		// A missing resetting gives 0; non-numeric text throws FormatException after price is
		// already stored.
		_resetting = Convert.ToInt32(element.Attribute("resetting"));
		this["resetting"] = _resetting;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class ConsumeCopyConfig : ConfigDataBase<ConsumeCopyConfigItem>
{
    public ConsumeCopyConfig()
    {
        _fileName = "export_xml/consume_copy_config.bytes";
    }

}
