/*
 * Reads a chest copy entry from one XML element, keeping almost every attribute as its raw string
 * and converting only card_num, category and chest_lvl to int. Each value goes into a boxed object
 * field and is also written through the inherited indexer under its attribute name, and the
 * getters cast those fields back. String getters return null when the attribute was missing or
 * Parse has not run, while the three int getters throw NullReferenceException before Parse.
 * ChestCopyConfig only sets _fileName to the chest copy data file.
 */
using System;

public class ChestCopyConfigItem : ConfigDataItemBase
{
    public ChestCopyConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string gray_card
    {
        get
        {
			return (string)_gray_card;
        }
    }

    public string green_card
    {
        get
        {
			return (string)_green_card;
        }
    }

    public string blue_card
    {
        get
        {
			return (string)_blue_card;
        }
    }

    public string purple_blue
    {
        get
        {
			return (string)_purple_blue;
        }
    }

    public string light_blue
    {
        get
        {
			return (string)_light_blue;
        }
    }

    /// <summary>
    /// Unlike ChestBaseConfigItem, diamond here is a string with no numeric conversion, so any
    /// numeric use needs its own parsing.
    /// </summary>
    public string diamond
    {
        get
        {
			return (string)_diamond;
        }
    }

    public string stone
    {
        get
        {
			return (string)_stone;
        }
    }

    public string rare_stone
    {
        get
        {
			return (string)_rare_stone;
        }
    }

    public string sweep
    {
        get
        {
			return (string)_sweep;
        }
    }

    public string chest_describe
    {
        get
        {
			return (string)_chest_describe;
        }
    }

    public int card_num
    {
        get
        {
			return (int)_card_num;
        }
    }

    public int category
    {
        get
        {
			return (int)_category;
        }
    }

    public int chest_lvl
    {
        get
        {
			return (int)_chest_lvl;
        }
    }

    public string chest_name
    {
        get
        {
			return (string)_chest_name;
        }
    }

    /// <summary>
    /// Only _card_num, _category and _chest_lvl hold boxed ints; every other field holds a string
    /// or null.
    /// </summary>
    private object	_gray_card		;
    private object	_green_card		;
    private object	_blue_card		;
    private object	_purple_blue		;
    private object	_light_blue		;
    private object	_diamond		;
    private object	_stone		;
    private object	_rare_stone		;
    private object	_sweep		;
    private object	_chest_describe		;
    private object	_card_num		;
    private object	_category		;
    private object	_chest_lvl		;
    private object	_chest_name		;

    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		// Attribute returns null for a missing name, and that null is stored unchanged in the
		// field and the indexer.
		_gray_card = element.Attribute("gray_card");
		this["gray_card"] = _gray_card;
        
		_green_card = element.Attribute("green_card");
		this["green_card"] = _green_card;
        
		_blue_card = element.Attribute("blue_card");
		this["blue_card"] = _blue_card;
        
		_purple_blue = element.Attribute("purple_blue");
		this["purple_blue"] = _purple_blue;
        
		_light_blue = element.Attribute("light_blue");
		this["light_blue"] = _light_blue;
        
		_diamond = element.Attribute("diamond");
		this["diamond"] = _diamond;
        
		_stone = element.Attribute("stone");
		this["stone"] = _stone;
        
		_rare_stone = element.Attribute("rare_stone");
		this["rare_stone"] = _rare_stone;
        
		_sweep = element.Attribute("sweep");
		this["sweep"] = _sweep;
        
		_chest_describe = element.Attribute("chest_describe");
		this["chest_describe"] = _chest_describe;
        
		// Converted to int: absent gives 0, text such as "3" gives 3, and non-numeric text throws
		// before category and chest_lvl are read.
		_card_num = Convert.ToInt32(element.Attribute("card_num"));
		this["card_num"] = _card_num;
        
		_category = Convert.ToInt32(element.Attribute("category"));
		this["category"] = _category;
        
		_chest_lvl = Convert.ToInt32(element.Attribute("chest_lvl"));
		this["chest_lvl"] = _chest_lvl;
        
		_chest_name = element.Attribute("chest_name");
		this["chest_name"] = _chest_name;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class ChestCopyConfig : ConfigDataBase<ChestCopyConfigItem>
{
    public ChestCopyConfig()
    {
        // The constructor does nothing but set the inherited _fileName.
        _fileName = "export_xml/chest_copy_config.bytes";
    }

}
