/*
 * Parses a diamond entry whose every attribute, including the min and max pairs for chest gold and
 * chest xp, is kept as the raw string from the XML element. Each value is stored in a field and
 * through the inherited indexer under its attribute name. With no numeric conversion, Parse cannot
 * throw on malformed numbers, and getters return null for absent attributes or before Parse.
 * DiamondBaseConfig only sets _fileName.
 */
using System;

public class DiamondBaseConfigItem : ConfigDataItemBase
{
    public DiamondBaseConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string silver_num
    {
        get
        {
			return (string)_silver_num;
        }
    }

    public string chestgold_min
    {
        get
        {
			return (string)_chestgold_min;
        }
    }

    public string chestgold_max
    {
        get
        {
			return (string)_chestgold_max;
        }
    }

    public string chestxp_min
    {
        get
        {
			return (string)_chestxp_min;
        }
    }

    public string chestxp_max
    {
        get
        {
			return (string)_chestxp_max;
        }
    }

    private object	_silver_num		;
    private object	_chestgold_min		;
    private object	_chestgold_max		;
    private object	_chestxp_min		;
    private object	_chestxp_max		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_silver_num = element.Attribute("silver_num");
		this["silver_num"] = _silver_num;
        
		// Min and max stay text and are not compared here, so a min of "10" and a max of "5" would
		// be stored as given.
		_chestgold_min = element.Attribute("chestgold_min");
		this["chestgold_min"] = _chestgold_min;
        
		_chestgold_max = element.Attribute("chestgold_max");
		this["chestgold_max"] = _chestgold_max;
        
		_chestxp_min = element.Attribute("chestxp_min");
		this["chestxp_min"] = _chestxp_min;
        
		_chestxp_max = element.Attribute("chestxp_max");
		this["chestxp_max"] = _chestxp_max;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class DiamondBaseConfig : ConfigDataBase<DiamondBaseConfigItem>
{
    public DiamondBaseConfig()
    {
        _fileName = "export_xml/diamond_base_config.bytes";
    }

}
