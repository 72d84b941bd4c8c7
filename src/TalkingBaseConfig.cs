/*
 * Holds one dialogue row: a key, character and image strings, an integer position and an integer
 * next_key. Parse converts the two numbers, keeps the strings as read, and writes every value to
 * its private field and the base indexer. TalkingBaseConfig sets the file path.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
    

/// <summary>
/// 对话
/// </summary>
public class TalkingBaseConfigItem : ConfigDataItemBase {
    public TalkingBaseConfigItem (){ }
    public string  key {
    	get {
    		return _key;
    	}
    }
    /// <summary>
    /// 角色
    /// default:0
    /// </summary>
    private object _character = null;
    public string  character {
    	get {
    		return (string)_character ;
    	}
    }
    /// <summary>
    /// 形象
    /// default:1
    /// </summary>
    private object _image = null;
    public string  image {
    	get {
    		return (string)_image ;
    	}
    }
    /// <summary>
    /// 位置
    /// default:2
    /// </summary>
    private object _position = null;
    public int  position {
    	get {
    		return (int)_position ;
    	}
    }
    /// <summary>
    /// 下一个节点
    /// default:3
    /// </summary>
    private object _next_key = null;
    /// <summary>
    /// next_key is converted to an int while key stays a string, so following it to another row
    /// means converting it back to text.
    /// </summary>
    public int  next_key {
    	get {
    		return (int)_next_key ;
    	}
    }
	public override void Parse (System.Security.SecurityElement element){
		_key = element.Attribute("key");
		this["key"] = _key;
		_character = (element.Attribute("character"));
		this["character"] = _character;
		_image = (element.Attribute("image"));
		this["image"] = _image;
		_position = System.Convert.ToInt32(element.Attribute("position"));
		this["position"] = _position;
		// A missing next_key yields 0 rather than null, so a missing link reads as the value 0.
		_next_key = System.Convert.ToInt32(element.Attribute("next_key"));
		this["next_key"] = _next_key;
	}
}

public class TalkingBaseConfig : ConfigDataBase<TalkingBaseConfigItem> {
	public TalkingBaseConfig (){
		_fileName = "export_xml/talking_base_config.bytes";
	}
}
