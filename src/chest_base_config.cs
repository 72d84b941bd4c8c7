/*
 * Reads a chest entry with a string key and an integer diamond value, each stored in a field and
 * through the inherited indexer; ChestBaseConfig only names the data file.
 */
using System;

public class ChestBaseConfigItem : ConfigDataItemBase
{
    public ChestBaseConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public int diamond
    {
        get
        {
			return (int)_diamond;
        }
    }

    private object	_diamond		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		// A missing diamond attribute becomes 0; non-numeric text throws FormatException.
		_diamond = Convert.ToInt32(element.Attribute("diamond"));
		this["diamond"] = _diamond;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class ChestBaseConfig : ConfigDataBase<ChestBaseConfigItem>
{
    public ChestBaseConfig()
    {
        _fileName = "export_xml/chest_base_config.bytes";
    }

}
