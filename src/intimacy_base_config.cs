/*
 * Parses an intimacy entry: fruit and note stay strings, add_intimacy becomes a float, and
 * quality, level, product and price become ints. Values are kept in boxed fields and mirrored
 * through the inherited indexer, and the getters unbox them. IntimacyBaseConfig only sets
 * _fileName.
 */
using System;

public class IntimacyBaseConfigItem : ConfigDataItemBase
{
    public IntimacyBaseConfigItem()
    {
    }

    public string key
    {
        get
        {
            return _key;
        }
    }

    public string fruit
    {
        get
        {
			return (string)_fruit;
        }
    }

    public int quality
    {
        get
        {
			return (int)_quality;
        }
    }

    /// <summary>
    /// This works because Parse boxes a float, not a double; unboxing a different boxed type throws
    /// InvalidCastException.
    /// </summary>
    public float add_intimacy
    {
        get
        {
			return (float)_add_intimacy;
        }
    }

    public int level
    {
        get
        {
			return (int)_level;
        }
    }

    public int product
    {
        get
        {
			return (int)_product;
        }
    }

    public int price
    {
        get
        {
			return (int)_price;
        }
    }

    public string note
    {
        get
        {
			return (string)_note;
        }
    }

    private object	_fruit		;
    private object	_quality		;
    private object	_add_intimacy		;
    private object	_level		;
    private object	_product		;
    private object	_price		;
    private object	_note		;

    /// <summary>
    /// Runs top to bottom, so an exception at any conversion leaves later fields unassigned by this
    /// call.
    /// </summary>
    public override void Parse( System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        this["key"] = _key;
        
		_fruit = element.Attribute("fruit");
		this["fruit"] = _fruit;
        
		_quality = Convert.ToInt32(element.Attribute("quality"));
		this["quality"] = _quality;
        
		// Parsed as double, then cast to float, e.g. "0.25" becomes 0.25f; an absent attribute
		// gives 0 and non-numeric text throws FormatException.
		_add_intimacy = (float)Convert.ToDouble(element.Attribute("add_intimacy"));
		this["add_intimacy"] = _add_intimacy;
        
		_level = Convert.ToInt32(element.Attribute("level"));
		this["level"] = _level;
        
		_product = Convert.ToInt32(element.Attribute("product"));
		this["product"] = _product;
        
		// price is an int here, unlike the string price in ConsumeCopyConfigItem.
		_price = Convert.ToInt32(element.Attribute("price"));
		this["price"] = _price;
        
		_note = element.Attribute("note");
		this["note"] = _note;
        
    }
}

//////////////////////////////////////////////////////////////////////////

public class IntimacyBaseConfig : ConfigDataBase<IntimacyBaseConfigItem>
{
    public IntimacyBaseConfig()
    {
        _fileName = "export_xml/intimacy_base_config.bytes";
    }

}
