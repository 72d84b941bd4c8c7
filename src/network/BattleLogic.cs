/*
 * Declares protobuf-net message contracts for battle traffic: movement, entering and leaving, hero
 * switching, skill use and hits, buff updates and attribute changes. Each class only holds data;
 * protobuf-net reads and writes its members by the tag numbers in their ProtoMember attributes,
 * and no class has logic beyond getters, setters and the extension hook. Positions are carried as
 * nested pb_battle_point values, alone or in lists, so every message with a location shares one
 * coordinate encoding. Repeated fields are getter-only lists that deserialization fills in place,
 * and each class keeps its own store for fields it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
        
namespace network
{
  /// <summary>
  /// Holds a start point, an ordered path and a speed. As a worked size, with no extension data and
  /// a three-point path: the start costs 17 bytes (1 tag byte, 1 length byte, 15 point bytes), each
  /// path entry another 17, and speed 5, so the message is 17 + 51 + 5 = 73 bytes.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_move_point")]
  public class cs_move_point : IExtensible
  {
    /// <summary>
    /// protobuf-net's default is to create the instance through this parameterless constructor and
    /// then assign members, so it must stay public and parameterless.
    /// </summary>
    public cs_move_point() {}
    
    private pb_battle_point _pos_start;
    /// <summary>
    /// The start point is a nested message, written as a length-prefixed copy of its own three
    /// fields.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"pos_start", DataFormat = DataFormat.Default)]
    public pb_battle_point pos_start
    {
      get { return _pos_start; }
      set { _pos_start = value; }
    }
    /// <summary>
    /// The list has no setter, so deserialization appends into this existing instance. Merging into
    /// an object that already has entries adds after them instead of replacing them. An empty list
    /// writes nothing, so an empty path and an absent one read back the same.
    /// </summary>
    private readonly List<pb_battle_point> _move_path = new List<pb_battle_point>();
    [ProtoMember(2, Name = @"move_path", DataFormat = DataFormat.Default)]
    public List<pb_battle_point> move_path
    {
      get { return _move_path; }
    }
  
    private float _speed;
    /// <summary>
    /// FixedSize writes the float as 4 raw bytes after a 1-byte tag instead of as a varint. Because
    /// the member is required, a speed of 0 is still written, so this field always costs 5 bytes.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name = @"speed", DataFormat = DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    /// <summary>
    /// Backing store for fields whose tags this class does not declare; protobuf-net keeps them
    /// here so they are written out again after a decode and re-encode.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the store on first use only when createIfMissing is
    /// true; otherwise it may return null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Shared three-axis coordinate used by every position field in the file. Each axis is a required
  /// fixed-size float with a 1-byte tag, so a point always encodes to exactly 3 × (1 + 4) = 15
  /// bytes, whatever its values.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pb_battle_point")]
  public class pb_battle_point : IExtensible
  {
    public pb_battle_point() {}
    
    private float _pos_x;
    /// <summary>
    /// The tag number, not the property name, identifies the value on the wire; renaming pos_x is
    /// harmless, but changing tag 1 breaks every peer still using the current numbering.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"pos_x", DataFormat = DataFormat.FixedSize)]
    public float pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }
    private float _pos_y;
    [ProtoMember(2, IsRequired = true, Name = @"pos_y", DataFormat = DataFormat.FixedSize)]
    public float pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }
    private float _pos_z;
    [ProtoMember(3, IsRequired = true, Name = @"pos_z", DataFormat = DataFormat.FixedSize)]
    public float pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries the same start, path and speed shape as cs_move_point plus a player_uuid and a move
  /// type, but with start at tag 3, path at 4 and speed at 5. The two layouts differ, so bytes of
  /// one cannot be decoded as the other.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_broadcast_move")]
  public class sc_broadcast_move : IExtensible
  {
    public sc_broadcast_move() {}
    
    private string _player_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"player_uuid", DataFormat = DataFormat.Default)]
    public string player_uuid
    {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }
    private network.enum_move_type _move_type;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a varint after its tag.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"move_type", DataFormat = DataFormat.TwosComplement)]
    public network.enum_move_type move_type
    {
      get { return _move_type; }
      set { _move_type = value; }
    }
    private pb_battle_point _start;
    [ProtoMember(3, IsRequired = true, Name = @"start", DataFormat = DataFormat.Default)]
    public pb_battle_point start
    {
      get { return _start; }
      set { _start = value; }
    }
    private readonly List<pb_battle_point> _move_path = new List<pb_battle_point>();
    [ProtoMember(4, Name = @"move_path", DataFormat = DataFormat.Default)]
    public List<pb_battle_point> move_path
    {
      get { return _move_path; }
    }
  
    private float _speed;
    [ProtoMember(5, IsRequired = true, Name = @"speed", DataFormat = DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Groups a numeric flag with an optional leader id, a list of hero ids and an optional map type.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_enter_and_quit")]
  public class cs_enter_and_quit : IExtensible
  {
    public cs_enter_and_quit() {}
    
    private uint _flag;
    /// <summary>
    /// A uint under TwosComplement is a varint: values 0 to 127 take one byte after the tag, and
    /// larger values take more.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private string _leader_hero_uuid = string.Empty;
    /// <summary>
    /// With IsRequired false and DefaultValue(""), protobuf-net omits this field when it equals "".
    /// The reader then keeps the initializer's "", so an empty id and an absent one arrive the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_hero_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leader_hero_uuid
    {
      get { return _leader_hero_uuid; }
      set { _leader_hero_uuid = value; }
    }
    /// <summary>
    /// Each id is written as its own tagged, length-prefixed UTF-8 entry, and list order is kept.
    /// </summary>
    private readonly List<string> _hero_uuid_list = new List<string>();
    [ProtoMember(3, Name = @"hero_uuid_list", DataFormat = DataFormat.Default)]
    public List<string> hero_uuid_list
    {
      get { return _hero_uuid_list; }
    }
  
    private string _map_type = string.Empty;
    /// <summary>
    /// Follows the same omit-when-empty rule as leader_hero_uuid at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"map_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string map_type
    {
      get { return _map_type; }
      set { _map_type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Pairs required flag, player and hero identifiers with a hero list and an optional position at
  /// tag 5.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_broadcast_enter_and_quit")]
  public class sc_broadcast_enter_and_quit : IExtensible
  {
    public sc_broadcast_enter_and_quit() {}
    
    private uint _flag;
    [ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private string _player_uuid;
    [ProtoMember(2, IsRequired = true, Name = @"player_uuid", DataFormat = DataFormat.Default)]
    public string player_uuid
    {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }
    private string _hero_uuid;
    [ProtoMember(3, IsRequired = true, Name = @"hero_uuid", DataFormat = DataFormat.Default)]
    public string hero_uuid
    {
      get { return _hero_uuid; }
      set { _hero_uuid = value; }
    }
    /// <summary>
    /// Each hero is a nested, length-prefixed message, written in list order.
    /// </summary>
    private readonly List<hero> _heroes = new List<hero>();
    [ProtoMember(4, Name = @"heroes", DataFormat = DataFormat.Default)]
    public List<hero> heroes
    {
      get { return _heroes; }
    }
  
    private pb_battle_point _pos = null;
    /// <summary>
    /// DefaultValue(null) makes the position optional. When it is null nothing is written and a
    /// reader gets null, so handlers must check for null before reading coordinates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pb_battle_point pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Its only member is a repeated field, so a message with no entries encodes to zero bytes, and
  /// an empty payload decodes to an instance with an empty list.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_get_other_players")]
  public class sc_get_other_players : IExtensible
  {
    public sc_get_other_players() {}
    
    private readonly List<pb_battle_hero_info> _other_players = new List<pb_battle_hero_info>();
    [ProtoMember(1, Name = @"other_players", DataFormat = DataFormat.Default)]
    public List<pb_battle_hero_info> other_players
    {
      get { return _other_players; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Here leader_hero_uuid is required at tag 1. In cs_enter_and_quit the same-named field is
  /// optional at tag 2, so the two messages are not interchangeable on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_upload_battle_info")]
  public class cs_upload_battle_info : IExtensible
  {
    public cs_upload_battle_info() {}
    
    private string _leader_hero_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"leader_hero_uuid", DataFormat = DataFormat.Default)]
    public string leader_hero_uuid
    {
      get { return _leader_hero_uuid; }
      set { _leader_hero_uuid = value; }
    }
    private readonly List<hero> _heroes = new List<hero>();
    [ProtoMember(2, Name = @"heroes", DataFormat = DataFormat.Default)]
    public List<hero> heroes
    {
      get { return _heroes; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds one required string at tag 1, so the encoded message is that tag, a length byte or
  /// bytes, and the UTF-8 text.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_battle_switch_hero")]
  public class cs_battle_switch_hero : IExtensible
  {
    public cs_battle_switch_hero() {}
    
    private string _hero_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"hero_uuid", DataFormat = DataFormat.Default)]
    public string hero_uuid
    {
      get { return _hero_uuid; }
      set { _hero_uuid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// The leader is a whole nested hero message rather than an id, and it is required.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_battle_broadcast_switch_hero")]
  public class sc_battle_broadcast_switch_hero : IExtensible
  {
    public sc_battle_broadcast_switch_hero() {}
    
    private string _player_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"player_uuid", DataFormat = DataFormat.Default)]
    public string player_uuid
    {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }
    private hero _leader_hero;
    /// <summary>
    /// Being a reference type, this field stays null on a new instance until a hero is assigned.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"leader_hero", DataFormat = DataFormat.Default)]
    public hero leader_hero
    {
      get { return _leader_hero; }
      set { _leader_hero = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Combines a required leader id, a hero list and an optional position. The position follows the
  /// same null-means-absent rule as in sc_broadcast_enter_and_quit, but here it sits at tag 3.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_battle_enter_reply")]
  public class sc_battle_enter_reply : IExtensible
  {
    public sc_battle_enter_reply() {}
    
    private string _leader_hero_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"leader_hero_uuid", DataFormat = DataFormat.Default)]
    public string leader_hero_uuid
    {
      get { return _leader_hero_uuid; }
      set { _leader_hero_uuid = value; }
    }
    private readonly List<hero> _heroes = new List<hero>();
    [ProtoMember(2, Name = @"heroes", DataFormat = DataFormat.Default)]
    public List<hero> heroes
    {
      get { return _heroes; }
    }
  
    private pb_battle_point _pos = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pb_battle_point pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Names a skill by numeric id and a target by string id, with a flag. skill_id is a varint, so
  /// an id of 300 takes two bytes after its tag and an id below 128 takes one.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_use_skill")]
  public class cs_use_skill : IExtensible
  {
    public cs_use_skill() {}
    
    private uint _flag;
    [ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private uint _skill_id;
    [ProtoMember(2, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private string _target_player_uuid;
    [ProtoMember(3, IsRequired = true, Name = @"target_player_uuid", DataFormat = DataFormat.Default)]
    public string target_player_uuid
    {
      get { return _target_player_uuid; }
      set { _target_player_uuid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Tags 1 to 4 have the same numbers and types as in sc_skill_hit_result. Hit-result bytes
  /// therefore decode here with an empty effect_heroes list, and this message's tag 5 entries end
  /// up in the extension store when decoded as a hit result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_skill_use_result")]
  public class sc_skill_use_result : IExtensible
  {
    public sc_skill_use_result() {}
    
    private uint _flag;
    [ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private uint _skill_id;
    [ProtoMember(2, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private string _att_player_uuid;
    [ProtoMember(3, IsRequired = true, Name = @"att_player_uuid", DataFormat = DataFormat.Default)]
    public string att_player_uuid
    {
      get { return _att_player_uuid; }
      set { _att_player_uuid = value; }
    }
    private string _def_player_uuid;
    [ProtoMember(4, IsRequired = true, Name = @"def_player_uuid", DataFormat = DataFormat.Default)]
    public string def_player_uuid
    {
      get { return _def_player_uuid; }
      set { _def_player_uuid = value; }
    }
    /// <summary>
    /// Each affected object is a nested message, one tagged entry per list item.
    /// </summary>
    private readonly List<pb_battle_obj_info> _effect_heroes = new List<pb_battle_obj_info>();
    [ProtoMember(5, Name = @"effect_heroes", DataFormat = DataFormat.Default)]
    public List<pb_battle_obj_info> effect_heroes
    {
      get { return _effect_heroes; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Matches the first four fields of sc_skill_use_result and has no list of affected objects.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_skill_hit_result")]
  public class sc_skill_hit_result : IExtensible
  {
    public sc_skill_hit_result() {}
    
    private uint _flag;
    [ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private uint _skill_id;
    [ProtoMember(2, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private string _att_player_uuid;
    [ProtoMember(3, IsRequired = true, Name = @"att_player_uuid", DataFormat = DataFormat.Default)]
    public string att_player_uuid
    {
      get { return _att_player_uuid; }
      set { _att_player_uuid = value; }
    }
    private string _def_player_uuid;
    [ProtoMember(4, IsRequired = true, Name = @"def_player_uuid", DataFormat = DataFormat.Default)]
    public string def_player_uuid
    {
      get { return _def_player_uuid; }
      set { _def_player_uuid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reports one skill application: attacker and defender ids, the affected hero, an outcome code,
  /// a float damage value, the resulting attribute changes and a flag. Tags 1 to 8 are in use, so a
  /// new member needs tag 9 or higher to keep older readers decoding correctly.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_buff_refresh")]
  public class sc_buff_refresh : IExtensible
  {
    public sc_buff_refresh() {}
    
    private uint _skill_id;
    [ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private string _att_uuid;
    [ProtoMember(2, IsRequired = true, Name = @"att_uuid", DataFormat = DataFormat.Default)]
    public string att_uuid
    {
      get { return _att_uuid; }
      set { _att_uuid = value; }
    }
    private string _def_uuid;
    [ProtoMember(3, IsRequired = true, Name = @"def_uuid", DataFormat = DataFormat.Default)]
    public string def_uuid
    {
      get { return _def_uuid; }
      set { _def_uuid = value; }
    }
    private string _hero_uuid;
    [ProtoMember(4, IsRequired = true, Name = @"hero_uuid", DataFormat = DataFormat.Default)]
    public string hero_uuid
    {
      get { return _hero_uuid; }
      set { _hero_uuid = value; }
    }
    private network.enum_skill_code _hit_code;
    /// <summary>
    /// The outcome code goes out as the enum's integer varint, like move_type in sc_broadcast_move.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name = @"hit_code", DataFormat = DataFormat.TwosComplement)]
    public network.enum_skill_code hit_code
    {
      get { return _hit_code; }
      set { _hit_code = value; }
    }
    private float _damage;
    /// <summary>
    /// Damage is a fixed 4-byte float, so fractional amounts are sent as they are rather than
    /// rounded.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name = @"damage", DataFormat = DataFormat.FixedSize)]
    public float damage
    {
      get { return _damage; }
      set { _damage = value; }
    }
    private readonly List<pb_attr_change> _attr_change = new List<pb_attr_change>();
    /// <summary>
    /// Each change is a nested pb_attr_change; an empty list writes nothing.
    /// </summary>
    [ProtoMember(7, Name = @"attr_change", DataFormat = DataFormat.Default)]
    public List<pb_attr_change> attr_change
    {
      get { return _attr_change; }
    }
  
    private uint _flag;
    /// <summary>
    /// flag sits at tag 8, after the repeated attr_change at tag 7. protobuf-net writes members in
    /// tag order, so it comes last on the wire.
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries attacker and defender ids, a list of buff entries and the skill id at tag 4.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_buff_vo")]
  public class sc_buff_vo : IExtensible
  {
    public sc_buff_vo() {}
    
    private string _att_player_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"att_player_uuid", DataFormat = DataFormat.Default)]
    public string att_player_uuid
    {
      get { return _att_player_uuid; }
      set { _att_player_uuid = value; }
    }
    private string _def_player_uuid;
    [ProtoMember(2, IsRequired = true, Name = @"def_player_uuid", DataFormat = DataFormat.Default)]
    public string def_player_uuid
    {
      get { return _def_player_uuid; }
      set { _def_player_uuid = value; }
    }
    private readonly List<pb_buff_vo> _buff_vo_list = new List<pb_buff_vo>();
    [ProtoMember(3, Name = @"buff_vo_list", DataFormat = DataFormat.Default)]
    public List<pb_buff_vo> buff_vo_list
    {
      get { return _buff_vo_list; }
    }
  
    private uint _skill_id;
    [ProtoMember(4, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds a skill id, a list of positions and an optional defender id. Unlike cs_move_point, there
  /// is no separate start point; all positions sit in pos_list.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_shift_skill")]
  public class cs_shift_skill : IExtensible
  {
    public cs_shift_skill() {}
    
    private uint _skill_id;
    [ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    /// <summary>
    /// Positions keep their list order; an empty list writes nothing.
    /// </summary>
    private readonly List<pb_battle_point> _pos_list = new List<pb_battle_point>();
    [ProtoMember(2, Name = @"pos_list", DataFormat = DataFormat.Default)]
    public List<pb_battle_point> pos_list
    {
      get { return _pos_list; }
    }
  
    private string _def_uuid = string.Empty;
    /// <summary>
    /// Omitted when it equals "", so a skill with no defender and one sent with an empty id decode
    /// the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"def_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string def_uuid
    {
      get { return _def_uuid; }
      set { _def_uuid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Repeats the skill id and position list together with the attacker's id, with the fields at
  /// tags 1 to 3 in a different order from cs_shift_skill.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_shift_skill_broadcast")]
  public class sc_shift_skill_broadcast : IExtensible
  {
    public sc_shift_skill_broadcast() {}
    
    private string _att_player_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"att_player_uuid", DataFormat = DataFormat.Default)]
    public string att_player_uuid
    {
      get { return _att_player_uuid; }
      set { _att_player_uuid = value; }
    }
    private uint _skill_id;
    [ProtoMember(2, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private readonly List<pb_battle_point> _pos_list = new List<pb_battle_point>();
    [ProtoMember(3, Name = @"pos_list", DataFormat = DataFormat.Default)]
    public List<pb_battle_point> pos_list
    {
      get { return _pos_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Uses the same pb_buff_vo list type as sc_buff_vo, but with skill_id at tag 2 and the list at
  /// tag 3 instead of 4 and 3, so the two messages cannot be swapped on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_buff_vo_cancel")]
  public class sc_buff_vo_cancel : IExtensible
  {
    public sc_buff_vo_cancel() {}
    
    private string _player_uuid;
    [ProtoMember(1, IsRequired = true, Name = @"player_uuid", DataFormat = DataFormat.Default)]
    public string player_uuid
    {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }
    private uint _skill_id;
    [ProtoMember(2, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private readonly List<pb_buff_vo> _buff_vo_list = new List<pb_buff_vo>();
    [ProtoMember(3, Name = @"buff_vo_list", DataFormat = DataFormat.Default)]
    public List<pb_buff_vo> buff_vo_list
    {
      get { return _buff_vo_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Describes one buff with two numeric forms: buff_value is a uint varint and value is a fixed
  /// 4-byte float. It also holds a remaining-time count as a varint and a list of extra float
  /// parameters.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pb_battle_buff")]
  public class pb_battle_buff : IExtensible
  {
    public pb_battle_buff() {}
    
    private uint _skill_id;
    [ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private string _buff_name;
    [ProtoMember(2, IsRequired = true, Name = @"buff_name", DataFormat = DataFormat.Default)]
    public string buff_name
    {
      get { return _buff_name; }
      set { _buff_name = value; }
    }
    private uint _buff_value;
    [ProtoMember(3, IsRequired = true, Name = @"buff_value", DataFormat = DataFormat.TwosComplement)]
    public uint buff_value
    {
      get { return _buff_value; }
      set { _buff_value = value; }
    }
    /// <summary>
    /// Inside this setter, value is the implicit setter parameter, not this property. The
    /// assignment stores the incoming number rather than reading the property back.
    /// </summary>
    private float _value;
    [ProtoMember(4, IsRequired = true, Name = @"value", DataFormat = DataFormat.FixedSize)]
    public float value
    {
      get { return _value; }
      set { _value = value; }
    }
    private uint _left_time;
    [ProtoMember(5, IsRequired = true, Name = @"left_time", DataFormat = DataFormat.TwosComplement)]
    public uint left_time
    {
      get { return _left_time; }
      set { _left_time = value; }
    }
    /// <summary>
    /// With no packing option, each float is written as its own entry: 1 tag byte plus 4 value
    /// bytes. Three parameters therefore cost 15 bytes, and an empty list costs nothing.
    /// </summary>
    private readonly List<float> _other_param = new List<float>();
    [ProtoMember(6, Name = @"other_param", DataFormat = DataFormat.FixedSize)]
    public List<float> other_param
    {
      get { return _other_param; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Pairs an attribute kind with a float. For an enum value from 0 to 127, the message is 2 bytes
  /// for the enum plus 5 for the float, 7 bytes in total. Inside sc_buff_refresh each entry adds a
  /// tag and a length byte, making 9.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pb_attr_change")]
  public class pb_attr_change : IExtensible
  {
    public pb_attr_change() {}
    
    private network.enum_attr_type _attr_type;
    [ProtoMember(1, IsRequired = true, Name = @"attr_type", DataFormat = DataFormat.TwosComplement)]
    public network.enum_attr_type attr_type
    {
      get { return _attr_type; }
      set { _attr_type = value; }
    }
    private float _value;
    /// <summary>
    /// A fixed-size float like the damage field, so each entry's value costs 5 bytes even when it
    /// is 0.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = DataFormat.FixedSize)]
    public float value
    {
      get { return _value; }
      set { _value = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
