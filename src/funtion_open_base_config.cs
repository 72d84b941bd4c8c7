/*
 * Parses a function open entry holding a string key and an int open_condtion, stored in a field
 * and through the inherited indexer; FuntionOpenBaseConfig only sets _fileName.
 */
using System;

public class FuntionOpenBaseConfigItem : ConfigDataItemBase
{
    public FuntionOpenBaseConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public int open_condtion
    {
        get
        {
			return (int)_open_condtion;
        }
    }

    private object	_open_condtion		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		// A missing open_condtion becomes 0, and the spelling here must match the attribute name
		// in the data exactly.
		_open_condtion = Convert.ToInt32(element.Attribute("open_condtion"));
		this["open_condtion"] = _open_condtion;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class FuntionOpenBaseConfig : ConfigDataBase<FuntionOpenBaseConfigItem>
{
    public FuntionOpenBaseConfig()
    {
        _fileName = "export_xml/funtion_open_base_config.bytes";
    }

}
