/*
 * Declares protobuf-net data contracts: each class maps its properties onto numbered protobuf
 * fields, and the library's serializer reads each ProtoMember's tag, data format and required
 * flag, plus any DefaultValue, to decide what to write and how to read it back. The classes hold
 * no logic; data moves only through the serializer, which builds nested instances such as
 * pb_single_mine_rob_record inside sc_single_mine_rob_record_add and
 * pb_mine_rob_enemy_single_guard inside pb_mine_single_player_point_info and
 * sc_mine_investigate_reply. Every class keeps an extension slot so unrecognised fields survive a
 * read and rewrite, and repeated fields are get-only lists filled by appending.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using global::System;
using global::System.Collections.Generic;
namespace network {

  #region Messages
  [global::ProtoBuf.ProtoContract(Name=@"pb_single_mine_rob_record")]
  [global::System.Serializable]
  public partial class pb_single_mine_rob_record : pb::IExtensible {
    /// <summary>
    /// Numeric fields start at zero, the same value their DefaultValue attributes name, so a fresh
    /// instance sends none of them and a decode that lacks a field leaves zero in place.
    /// </summary>
    private uint _id;
    private uint _occupy_type;
    /// <summary>
    /// Strings start as string.Empty to agree with DefaultValue(""): an empty string is left off
    /// the wire, and a message without the field reads back as "" rather than null, so these need
    /// no null check unless a caller assigns null itself.
    /// </summary>
    private string _player_icon = string.Empty;
    private string _player_name = string.Empty;
    private string _server_id = string.Empty;
    private string _server_name = string.Empty;
    private uint _rob_time;
    private bool _is_success;
    private uint _diamond;
    private float _rob_value;

    /// <summary>
    /// The public parameterless constructor lets the serializer create an instance first and then
    /// set its fields one by one as they arrive from the stream.
    /// </summary>
    public pb_single_mine_rob_record() {}

    /// <summary>
    /// Holds fields whose tags this class does not declare; it stays null until
    /// Extensible.GetExtensionObject is asked to create it, so a message with no unknown fields
    /// carries no extra storage.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation keeps this off the class's public members, so it is
    /// reachable only through IExtensible; createIfMissing decides whether the slot is created on
    /// demand or returned as null when nothing has been stored.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// TwosComplement writes the uint as a base-128 varint, so size follows magnitude: 1 takes one
    /// byte, 300 takes two (0xAC 0x02), uint.MaxValue takes five. Because 0 matches DefaultValue, a
    /// zero id is not written at all.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occupy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint occupy_type {
      get { return _occupy_type; }
      set { _occupy_type = value; }
    }

    /// <summary>
    /// Tag 10 sits between tags 2 and 3 in declaration order; the serializer matches fields by tag
    /// number, so reordering members here changes nothing on the wire, while changing the number
    /// would stop it matching data written with tag 10. Its key byte is (10 &lt;&lt; 3) | 2 = 82,
    /// still one byte because tags up to 15 fit in one.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"player_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_icon {
      get { return _player_icon; }
      set { _player_icon = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_name {
      get { return _player_name; }
      set { _player_name = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_id {
      get { return _server_id; }
      set { _server_id = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_name {
      get { return _server_name; }
      set { _server_name = value; }
    }

    /// <summary>
    /// Sent as a plain varint like id; a value of 0 counts as the default and is skipped when
    /// writing, so a reader cannot tell 0 from absent.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rob_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rob_time {
      get { return _rob_time; }
      set { _rob_time = value; }
    }

    /// <summary>
    /// A bool goes out as varint 0 or 1; since false equals the default it is never written, so a
    /// reader cannot tell an explicit false from a missing field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_success {
      get { return _is_success; }
      set { _is_success = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint diamond {
      get { return _diamond; }
      set { _diamond = value; }
    }

    /// <summary>
    /// FixedSize sends the float as four little-endian bytes with wire type 5, giving key (9
    /// &lt;&lt; 3) | 5 = 77 plus four bytes, five in all; 0.0f equals the default and is omitted,
    /// so any nonzero value, however small, costs the full five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rob_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rob_value {
      get { return _rob_value; }
      set { _rob_value = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_single_mine_rob_record_add")]
  [global::System.Serializable]
  public partial class sc_single_mine_rob_record_add : pb::IExtensible {
    /// <summary>
    /// The nested message starts null and stays null after decoding when the sender left it out, so
    /// readers must check for null before reading the record's members.
    /// </summary>
    private network.pb_single_mine_rob_record _record = null;

    public sc_single_mine_rob_record_add() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// With DefaultValue(null) the serializer skips a null record; a set one is written under tag 1
    /// as a length-prefixed embedded pb_single_mine_rob_record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.pb_single_mine_rob_record record {
      get { return _record; }
      set { _record = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_info_request")]
  [global::System.Serializable]
  public partial class cs_mine_info_request : pb::IExtensible {
    /// <summary>
    /// Carries no fields, so its encoded body is empty unless extension data was stored on it; the
    /// message means something only through its type.
    /// </summary>
    public cs_mine_info_request() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_occupy")]
  [global::System.Serializable]
  public partial class cs_mine_occupy : pb::IExtensible {
    private uint _id;
    private uint _occupy_type;
    /// <summary>
    /// The list is readonly and created up front, so it is never null; the serializer appends
    /// decoded strings into this same instance, and callers fill it with Add before sending.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _guard_uuids = new global::System.Collections.Generic.List<string>();

    public cs_mine_occupy() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occupy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint occupy_type {
      get { return _occupy_type; }
      set { _occupy_type = value; }
    }

    /// <summary>
    /// Repeated string field: each element is written as its own tag-3 entry in list order,
    /// duplicates included; an empty list writes nothing and decodes back as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"guard_uuids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> guard_uuids {
      get { return _guard_uuids; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_rob_get_info_request")]
  [global::System.Serializable]
  public partial class cs_mine_rob_get_info_request : pb::IExtensible {
    /// <summary>
    /// Another field-less message whose encoded body is empty apart from any stored extension data.
    /// </summary>
    public cs_mine_rob_get_info_request() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_mine_rob_info")]
  [global::System.Serializable]
  public partial class sc_mine_rob_info : pb::IExtensible {
    private string _player_uuid = string.Empty;
    private string _player_name = string.Empty;
    private string _server_id = string.Empty;
    private string _server_name = string.Empty;
    /// <summary>
    /// Each mine is encoded under tag 5 as a separate length-prefixed pb_single_mine_info_for_rob;
    /// decoding appends entries, so merging into an instance that already holds mines adds to them
    /// rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.pb_single_mine_info_for_rob> _mines = new global::System.Collections.Generic.List<network.pb_single_mine_info_for_rob>();
    private uint _robbing;
    /// <summary>
    /// Fixed 32-bit float like rob_value: five bytes when nonzero, nothing when 0.0f.
    /// </summary>
    private float _rest_rob_time;
    /// <summary>
    /// Both lists are readonly and never null; hps holds nested uuid/hp pairs while used_hero_uuids
    /// holds bare strings, and nothing in this class links entries of one list to entries of the
    /// other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.pb_mine_hero_hp> _hps = new global::System.Collections.Generic.List<network.pb_mine_hero_hp>();
    private readonly global::System.Collections.Generic.List<string> _used_hero_uuids = new global::System.Collections.Generic.List<string>();

    public sc_mine_rob_info() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_uuid {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_name {
      get { return _player_name; }
      set { _player_name = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_id {
      get { return _server_id; }
      set { _server_id = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_name {
      get { return _server_name; }
      set { _server_name = value; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"mines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_single_mine_info_for_rob> mines {
      get { return _mines; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"robbing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint robbing {
      get { return _robbing; }
      set { _robbing = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rest_rob_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rest_rob_time {
      get { return _rest_rob_time; }
      set { _rest_rob_time = value; }
    }

    [global::ProtoBuf.ProtoMember(8, Name=@"hps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_mine_hero_hp> hps {
      get { return _hps; }
    }

    [global::ProtoBuf.ProtoMember(9, Name=@"used_hero_uuids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> used_hero_uuids {
      get { return _used_hero_uuids; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"pb_single_mine_info_for_rob")]
  [global::System.Serializable]
  public partial class pb_single_mine_info_for_rob : pb::IExtensible {
    private uint _id;
    private uint _rest_occupy_time;
    /// <summary>
    /// Readonly list of per-point entries, never null; each entry is a nested message with its own
    /// required flag and index.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.pb_mine_single_player_point_info> _guard_infos = new global::System.Collections.Generic.List<network.pb_mine_single_player_point_info>();
    private uint _occupy_type;
    private float _reward_value;

    public pb_single_mine_info_for_rob() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Optional varint; 0 is treated as absent and not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rest_occupy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rest_occupy_time {
      get { return _rest_occupy_time; }
      set { _rest_occupy_time = value; }
    }

    /// <summary>
    /// guard_infos uses tag 5 but is declared before occupy_type (tag 3) and reward_value (tag 4);
    /// only the tag numbers matter to the serializer, so the order of declarations does not affect
    /// the contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"guard_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_mine_single_player_point_info> guard_infos {
      get { return _guard_infos; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"occupy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint occupy_type {
      get { return _occupy_type; }
      set { _occupy_type = value; }
    }

    /// <summary>
    /// Fixed-size float; 0.0f is left out, any other value costs a key byte plus four.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float reward_value {
      get { return _reward_value; }
      set { _reward_value = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"pb_mine_hero_hp")]
  [global::System.Serializable]
  public partial class pb_mine_hero_hp : pb::IExtensible {
    /// <summary>
    /// Neither field has an initializer or DefaultValue, so uuid begins as null and hp as 0 until
    /// assigned or decoded.
    /// </summary>
    private string _uuid;
    private uint _hp;

    public pb_mine_hero_hp() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// IsRequired = true makes the serializer write this member on every serialize instead of
    /// skipping it when it matches a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uuid {
      get { return _uuid; }
      set { _uuid = value; }
    }

    /// <summary>
    /// Required, so hp is written even at 0: key (2 &lt;&lt; 3) | 0 = 16 followed by a single 0
    /// byte, two bytes per entry, where an optional zero would cost none.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hp {
      get { return _hp; }
      set { _hp = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"pb_mine_single_player_point_info")]
  [global::System.Serializable]
  public partial class pb_mine_single_player_point_info : pb::IExtensible {
    /// <summary>
    /// flag and index are both required, so a false flag or zero index is still sent; guard_info
    /// alone is optional and may be absent.
    /// </summary>
    private bool _flag;
    private uint _index;
    private network.pb_mine_rob_enemy_single_guard _guard_info = null;

    public pb_mine_single_player_point_info() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool flag {
      get { return _flag; }
      set { _flag = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// A null guard_info is left off the wire and reads back as null; when set it is embedded whole
    /// under tag 3 as a length-prefixed pb_mine_rob_enemy_single_guard.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guard_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public network.pb_mine_rob_enemy_single_guard guard_info {
      get { return _guard_info; }
      set { _guard_info = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_rob_research_request")]
  [global::System.Serializable]
  public partial class cs_mine_rob_research_request : pb::IExtensible {
    /// <summary>
    /// Field-less message: its encoded body is empty apart from any stored extension data.
    /// </summary>
    public cs_mine_rob_research_request() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_rob_enter_request")]
  [global::System.Serializable]
  public partial class cs_mine_rob_enter_request : pb::IExtensible {
    /// <summary>
    /// id and index are optional varints, so 0 is not sent and a reader sees 0 whether it was sent
    /// or not.
    /// </summary>
    private uint _id;
    private uint _index;
    private string _player_uuid = string.Empty;
    /// <summary>
    /// The list named uuid is repeated under tag 4 and is separate from the single player_uuid at
    /// tag 3; each element is sent in order as its own entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _uuid = new global::System.Collections.Generic.List<string>();

    public cs_mine_rob_enter_request() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index {
      get { return _index; }
      set { _index = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_uuid {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> uuid {
      get { return _uuid; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_mine_rob_enter_reply")]
  [global::System.Serializable]
  public partial class sc_mine_rob_enter_reply : pb::IExtensible {
    /// <summary>
    /// result and msg are optional with defaults false and "", so a reply with result false and an
    /// empty msg writes neither field.
    /// </summary>
    private bool _result;
    private string _msg = string.Empty;
    /// <summary>
    /// Readonly list of nested hero messages, one length-prefixed entry per hero under tag 3, in
    /// list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.hero> _heroes = new global::System.Collections.Generic.List<network.hero>();
    private uint _hp_ratio;

    public sc_mine_rob_enter_reply() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool result {
      get { return _result; }
      set { _result = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg {
      get { return _msg; }
      set { _msg = value; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.hero> heroes {
      get { return _heroes; }
    }

    /// <summary>
    /// Unlike the other members of this reply, hp_ratio is required and always written, so a ratio
    /// of 0 still arrives as an explicit field rather than an absence.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hp_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hp_ratio {
      get { return _hp_ratio; }
      set { _hp_ratio = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_investigate_request")]
  [global::System.Serializable]
  public partial class cs_mine_investigate_request : pb::IExtensible {
    /// <summary>
    /// Both members are optional varints; with id and index both 0 the request encodes to an empty
    /// body.
    /// </summary>
    private uint _id;
    private uint _index;

    public cs_mine_investigate_request() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index {
      get { return _index; }
      set { _index = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_mine_investigate_reply")]
  [global::System.Serializable]
  public partial class sc_mine_investigate_reply : pb::IExtensible {
    /// <summary>
    /// guard_info comes first at tag 1 and stays null when not sent, while id and index at tags 2
    /// and 3 read as 0 when absent.
    /// </summary>
    private network.pb_mine_rob_enemy_single_guard _guard_info = null;
    private uint _id;
    private uint _index;

    public sc_mine_investigate_reply() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guard_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public network.pb_mine_rob_enemy_single_guard guard_info {
      get { return _guard_info; }
      set { _guard_info = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index {
      get { return _index; }
      set { _index = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"pb_mine_rob_enemy_single_guard")]
  [global::System.Serializable]
  public partial class pb_mine_rob_enemy_single_guard : pb::IExtensible {
    /// <summary>
    /// Every scalar member here is required and has no initializer, so the strings and byte array
    /// begin null and the uints 0 until set.
    /// </summary>
    private string _player_uuid;
    private byte[] _player_name;
    private string _player_icon;
    private uint _player_level;
    private uint _rank;
    private readonly global::System.Collections.Generic.List<network.pb_offline_pvp_object_hero> _list = new global::System.Collections.Generic.List<network.pb_offline_pvp_object_hero>();

    public pb_mine_rob_enemy_single_guard() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_uuid {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }

    /// <summary>
    /// player_name is a byte array rather than a string: the serializer copies it as raw
    /// length-prefixed bytes and does no text decoding, so turning it into text is left to whoever
    /// reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] player_name {
      get { return _player_name; }
      set { _player_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"player_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_icon {
      get { return _player_icon; }
      set { _player_icon = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"player_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint player_level {
      get { return _player_level; }
      set { _player_level = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rank {
      get { return _rank; }
      set { _rank = value; }
    }

    /// <summary>
    /// Readonly, never-null list sent under tag 6 with one embedded message per element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_offline_pvp_object_hero> list {
      get { return _list; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_rob_kill")]
  [global::System.Serializable]
  public partial class cs_mine_rob_kill : pb::IExtensible {
    private string _uuid = string.Empty;

    public cs_mine_rob_kill() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Starts as "" to match DefaultValue, so an unset uuid makes the whole message encode with no
    /// fields.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uuid {
      get { return _uuid; }
      set { _uuid = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_mine_rob_kill_back")]
  [global::System.Serializable]
  public partial class sc_mine_rob_kill_back : pb::IExtensible {
    /// <summary>
    /// Field-less message: its encoded body is empty apart from any stored extension data.
    /// </summary>
    public sc_mine_rob_kill_back() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_mine_rob_battle_end")]
  [global::System.Serializable]
  public partial class cs_mine_rob_battle_end : pb::IExtensible {
    private readonly global::System.Collections.Generic.List<network.pb_mine_hero_hp> _hps = new global::System.Collections.Generic.List<network.pb_mine_hero_hp>();

    public cs_mine_rob_battle_end() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Sent under tag 1 as one embedded pb_mine_hero_hp per entry; each entry always carries both
    /// uuid and hp because both are required there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"hps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_mine_hero_hp> hps {
      get { return _hps; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_mine_rob_battle_end_back")]
  [global::System.Serializable]
  public partial class sc_mine_rob_battle_end_back : pb::IExtensible {
    private uint _result;
    private readonly global::System.Collections.Generic.List<network.pb_reward_info> _reward_list = new global::System.Collections.Generic.List<network.pb_reward_info>();

    public sc_mine_rob_battle_end_back() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// result is required and always sent, so 0 goes out as an explicit value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Readonly reward list under tag 2; empty means no tag-2 entries on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_reward_info> reward_list {
      get { return _reward_list; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"cs_draw_reward")]
  [global::System.Serializable]
  public partial class cs_draw_reward : pb::IExtensible {
    private uint _id;

    public cs_draw_reward() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Required with no DefaultValue, so even id 0 is written: the whole message is then the two
    /// bytes 0x08 0x00, key (1 &lt;&lt; 3) | 0 followed by a zero varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"sc_draw_reward")]
  [global::System.Serializable]
  public partial class sc_draw_reward : pb::IExtensible {
    /// <summary>
    /// Same shape as sc_mine_rob_battle_end_back plus a required id; the id is declared after the
    /// list, but only its tag 3 sets its place in the contract.
    /// </summary>
    private uint _result;
    private readonly global::System.Collections.Generic.List<network.pb_reward_info> _reward_list = new global::System.Collections.Generic.List<network.pb_reward_info>();
    private uint _id;

    public sc_draw_reward() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_reward_info> reward_list {
      get { return _reward_list; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
  }
    
  [global::ProtoBuf.ProtoContract(Name=@"cs_operation_verify_request")]
  [global::System.Serializable]
  public partial class cs_operation_verify_request : pb::IExtensible {
    private uint _code;
    public cs_operation_verify_request() {}

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The single required code field means this request always encodes to at least two bytes: key
    /// 0x08 and at least one varint byte for code.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint code {
      get { return _code; }
      set { _code = value; }
    }
  }

  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
