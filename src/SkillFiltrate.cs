/*
 * Holds one row of the skill filter table: a key and four integers, first, second, three and four.
 * Parse converts them in that order, writing each to its private field and to the base indexer
 * before moving on. SkillFiltrate sets the file path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 技能过滤
/// </summary>
public class SkillFiltrateItem : ConfigDataItemBase {
    public SkillFiltrateItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 第一位
    /// default:0
    /// </summary>
    private object _first = null;
    /// <summary>
    /// Unboxes the stored Int32; it throws before Parse has run because the field is null.
    /// </summary>
    public int  first {
    	get {
    		return (int)_first ;
    	}
    }
    /// <summary>
    /// 第二位
    /// default:1
    /// </summary>
    private object _second = null;
    public int  second {
    	get {
    		return (int)_second ;
    	}
    }
    /// <summary>
    /// 第三位
    /// default:2
    /// </summary>
    private object _three = null;
    public int  three {
    	get {
    		return (int)_three ;
    	}
    }
    /// <summary>
    /// 第四位
    /// default:3
    /// </summary>
    private object _four = null;
    public int  four {
    	get {
    		return (int)_four ;
    	}
    }
	/// <summary>
	/// Conversions run in attribute order, so if "three" holds bad text, first and second are
	/// already stored and four keeps its previous value.
	/// </summary>
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_first = System.Convert.ToInt32(element.Attribute("first"));
		this["first"] = _first;
		_second = System.Convert.ToInt32(element.Attribute("second"));
		this["second"] = _second;
		_three = System.Convert.ToInt32(element.Attribute("three"));
		this["three"] = _three;
		_four = System.Convert.ToInt32(element.Attribute("four"));
		this["four"] = _four;
	}
}

public class SkillFiltrate : ConfigDataBase<SkillFiltrateItem> {
	public SkillFiltrate (){
		_fileName = "export_xml/skill_filtrate.bytes";
	}
}
