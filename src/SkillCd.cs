/*
 * Holds one row of the skill cooldown table: a key with two integers, skill_cd and open_lvl. Parse
 * converts both with Convert.ToInt32 and copies them into the base indexer, and SkillCd sets the
 * file path for ConfigDataBase.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 技能CD时间
/// </summary>
public class SkillCdItem : ConfigDataItemBase {
    public SkillCdItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// CD时间
    /// default:0
    /// </summary>
    private object _skill_cd = null;
    public int  skill_cd {
    	get {
    		return (int)_skill_cd ;
    	}
    }
    /// <summary>
    /// 开放等级
    /// default:1
    /// </summary>
    private object _open_lvl = null;
    public int  open_lvl {
    	get {
    		return (int)_open_lvl ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_skill_cd = System.Convert.ToInt32(element.Attribute("skill_cd"));
		this["skill_cd"] = _skill_cd;
		// If open_lvl is missing it becomes 0; if it is malformed, skill_cd has already been set
		// when the exception is thrown.
		_open_lvl = System.Convert.ToInt32(element.Attribute("open_lvl"));
		this["open_lvl"] = _open_lvl;
	}
}

public class SkillCd : ConfigDataBase<SkillCdItem> {
	public SkillCd (){
		_fileName = "export_xml/skill_cd.bytes";
	}
}
