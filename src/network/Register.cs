#pragma warning disable CS1591, CS0612, NS1591, NS1594
using ProtoBuf;
using System;
using System.Collections.Generic;
using pb = global::ProtoBuf;
namespace network
{
  /// <summary>
  /// All four fields are IsRequired, so the serializer writes each one even when it holds its
  /// default; a reply with result 0 still begins with key byte 8 (tag 1 shifted left by 3, wire
  /// type 0 for varint) followed by the byte 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_login_reply")]
  [global::System.Serializable]
  public class sc_login_reply : pb::IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this public parameterless constructor while reading,
    /// so removing it or adding required parameters breaks deserialization of this type.
    /// </summary>
    public sc_login_reply() {}
    
    private uint _result;
    /// <summary>
    /// TwosComplement on a uint gives a plain varint: 300 is 0b1_0010_1100, written as 0xAC (low
    /// seven bits with the continuation bit) then 0x02, and the largest uint takes five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private byte[] _reason;
    /// <summary>
    /// Sent as raw length-delimited bytes; nothing here turns them into text, so any decoding is
    /// left to whoever reads the property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private string _reconnect_key;
    /// <summary>
    /// cs_login_reconnection declares a string field with this name under the same tag 3, so the
    /// two messages agree on both number and type for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="reconnect_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string reconnect_key
    {
      get { return _reconnect_key; }
      set { _reconnect_key = value; }
    }
    private byte[] _proto_key;
    /// <summary>
    /// Tag 4 here, but sc_login_reconnection_reply carries its proto_key under tag 3; tag numbers
    /// are scoped to each message, so the two must not be assumed interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="proto_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] proto_key
    {
      get { return _proto_key; }
      set { _proto_key = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing true, which it does when
    /// reading a tag this class does not declare; the stored unknown fields are written out again
    /// on serialization.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject takes the field by ref so it can create and store the
    /// extension object on first need and return the same one on later calls.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Three required fields, so every serialized instance carries tags 1, 2 and 3 whatever their
  /// values.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="cs_login_reconnection")]
  [global::System.Serializable]
  public class cs_login_reconnection : pb::IExtensible
  {
    public cs_login_reconnection() {}
    
    private uint _platform_flag;
    /// <summary>
    /// A uint encoded as a varint; values below 128 take a single byte after the key byte 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="platform_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint platform_flag
    {
      get { return _platform_flag; }
      set { _platform_flag = value; }
    }
    private string _user;
    /// <summary>
    /// A length-delimited UTF-8 string, unlike the byte[] fields elsewhere in this file that leave
    /// encoding to the caller.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user
    {
      get { return _user; }
      set { _user = value; }
    }
    private string _reconnect_key;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="reconnect_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string reconnect_key
    {
      get { return _reconnect_key; }
      set { _reconnect_key = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has the same layout as sc_login_reply except for reconnect_key, so proto_key moves up to tag
  /// 3; code that handles both replies must read each by its own type.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_login_reconnection_reply")]
  [global::System.Serializable]
  public class sc_login_reconnection_reply : pb::IExtensible
  {
    public sc_login_reconnection_reply() {}
    
    private uint _result;
    /// <summary>
    /// Required, so a result of 0 is written explicitly rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private byte[] _reason;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private byte[] _proto_key;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="proto_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] proto_key
    {
      get { return _proto_key; }
      set { _proto_key = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Declares no fields, so an instance serializes to zero bytes and the message's type alone
  /// conveys its meaning; any fields a peer adds still land in the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="cs_login_out")]
  [global::System.Serializable]
  public class cs_login_out : pb::IExtensible
  {
    public cs_login_out() {}
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Declares no fields and, like cs_login_out, serializes to an empty payload.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_login_repeat")]
  [global::System.Serializable]
  public class sc_login_repeat : pb::IExtensible
  {
    public sc_login_repeat() {}
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Declares no fields; its payload is empty unless unknown fields were captured in the extension
  /// object while reading.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_login_proto_complete")]
  [global::System.Serializable]
  public class sc_login_proto_complete : pb::IExtensible
  {
    public sc_login_proto_complete() {}
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Two required uint fields under tags 1 and 2; mail_common_hero has the same tags and types, so
  /// the bytes of one decode as the other and only the type chosen by the reader tells them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="mail_common_item")]
  [global::System.Serializable]
  public class mail_common_item : pb::IExtensible
  {
    public mail_common_item() {}
    
    private uint _item_id;
    /// <summary>
    /// Required, so an item_id of 0 is still written, as key byte 8 followed by 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private uint _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same wire shape as mail_common_item, with hero_id in place of item_id under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="mail_common_hero")]
  [global::System.Serializable]
  public class mail_common_hero : pb::IExtensible
  {
    public mail_common_hero() {}
    
    private uint _hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private uint _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Shared body of both mail kinds: user_mail nests it under tag 4 and system_mail under tag 1,
  /// each as a length-delimited sub-message.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="mail_common")]
  [global::System.Serializable]
  public class mail_common : pb::IExtensible
  {
    public mail_common() {}
    
    private string _mail_id;
    /// <summary>
    /// The string mail_id also appears as the key type in sc_mail_del, cs_mail_delete_request,
    /// cs_read_mail and the mail_ids list of cs_mail_draw_request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private uint _status;
    /// <summary>
    /// Required uint, written as a varint even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }
    private byte[] _title;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] title
    {
      get { return _title; }
      set { _title = value; }
    }
    private bool _read;
    /// <summary>
    /// A bool in Default format is a varint 0 or 1; being required, false is still sent as key byte
    /// 32 followed by 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="read", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool read
    {
      get { return _read; }
      set { _read = value; }
    }
    private string _icon;
    /// <summary>
    /// Tags need not be contiguous: this field uses 10 after 4, and any field a peer sends under
    /// tags 5 to 9 is kept in the extension object. Tag 10 with the length-delimited wire type
    /// gives key byte 82, and tags up to 15 keep a one-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so it is never null; protobuf-net appends each
    /// repeated tag 11 entry to it, and reading into an instance that already holds entries adds to
    /// them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.pb_reward_info> _reward_s = new global::System.Collections.Generic.List<network.pb_reward_info>();
    /// <summary>
    /// An empty list writes nothing at all, so a receiver cannot tell an empty reward list from an
    /// absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name="reward_s", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_reward_info> reward_s
    {
      get { return _reward_s; }
    }
  
    /// <summary>
    /// Optional with a DefaultValue of false: protobuf-net skips writing the field when it equals
    /// that default, and the reader leaves the initializer value when the tag is absent, so the
    /// initializer and the DefaultValue must stay equal for false to round-trip.
    /// </summary>
    private bool _pop_flag = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="pop_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool pop_flag
    {
      get { return _pop_flag; }
      set { _pop_flag = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Every field is required, including the nested mail_common under tag 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="user_mail")]
  [global::System.Serializable]
  public class user_mail : pb::IExtensible
  {
    public user_mail() {}
    
    private string _from_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="from_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from_id
    {
      get { return _from_id; }
      set { _from_id = value; }
    }
    private byte[] _from_name;
    /// <summary>
    /// Raw bytes, as with the other byte[] fields; the sender's name is not decoded here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="from_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] from_name
    {
      get { return _from_name; }
      set { _from_name = value; }
    }
    private string _from_icon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="from_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from_icon
    {
      get { return _from_icon; }
      set { _from_icon = value; }
    }
    private mail_common _common;
    /// <summary>
    /// Nested as a length-delimited sub-message; because the property is a reference, reading a
    /// message without this tag leaves it null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="common", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public mail_common common
    {
      get { return _common; }
      set { _common = value; }
    }
    private uint _time_elapse_seconds;
    /// <summary>
    /// Required uint varint; the field stores a count as sent, with no conversion to a date or time
    /// span.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="time_elapse_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time_elapse_seconds
    {
      get { return _time_elapse_seconds; }
      set { _time_elapse_seconds = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Only common and content are required; the other four fields are optional and written only when
  /// they differ from their defaults.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="system_mail")]
  [global::System.Serializable]
  public class system_mail : pb::IExtensible
  {
    public system_mail() {}
    
    private mail_common _common;
    /// <summary>
    /// Tag 1 here, whereas user_mail places its mail_common under tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="common", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public mail_common common
    {
      get { return _common; }
      set { _common = value; }
    }
    private byte[] _content;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] content
    {
      get { return _content; }
      set { _content = value; }
    }
    private byte[] _sender = default(byte[]);
    /// <summary>
    /// Defaults to null, so an unset sender writes nothing and a message without tag 3 reads back
    /// with sender still null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] sender
    {
      get { return _sender; }
      set { _sender = value; }
    }
  
    private uint _category = default(uint);
    /// <summary>
    /// Because 0 is the DefaultValue and is not written, a category of 0 and a missing category
    /// look the same on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint category
    {
      get { return _category; }
      set { _category = value; }
    }
    private uint _receive_date = default(uint);
    /// <summary>
    /// As with category, a value of 0 is not written and reads back as 0 from the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="receive_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint receive_date
    {
      get { return _receive_date; }
      set { _receive_date = value; }
    }
    private uint _expire_date = default(uint);
    /// <summary>
    /// Follows the same rule as receive_date: 0 is never sent and an absent tag 6 yields 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="expire_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint expire_date
    {
      get { return _expire_date; }
      set { _expire_date = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries both mail kinds in separate repeated fields, user mail under tag 1 and system mail
  /// under tag 2; either list may be empty, and an empty one adds no bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_mails")]
  [global::System.Serializable]
  public class sc_mails : pb::IExtensible
  {
    public sc_mails() {}
    
    /// <summary>
    /// Read-only and always present; each tag 1 entry read is appended as a new user_mail.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.user_mail> _user_mail_ = new global::System.Collections.Generic.List<network.user_mail>();
    [global::ProtoBuf.ProtoMember(1, Name="user_mail_", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.user_mail> user_mail_
    {
      get { return _user_mail_; }
    }
  
    private readonly global::System.Collections.Generic.List<network.system_mail> _system_mail_ = new global::System.Collections.Generic.List<network.system_mail>();
    /// <summary>
    /// Read-only and always present; each tag 2 entry read is appended as a new system_mail.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="system_mail_", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.system_mail> system_mail_
    {
      get { return _system_mail_; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Wraps one user_mail under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_user_mail_add")]
  [global::System.Serializable]
  public class sc_user_mail_add : pb::IExtensible
  {
    public sc_user_mail_add() {}
    
    private user_mail _mail_;
    /// <summary>
    /// Required, so the nested mail is always written; a reader that finds no tag 1 leaves mail_
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public user_mail mail_
    {
      get { return _mail_; }
      set { _mail_ = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Wraps one system_mail, but under tag 2 rather than the tag 1 used by sc_user_mail_add and both
  /// update messages; peers must use tag 2 for this message.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_system_mail_add")]
  [global::System.Serializable]
  public class sc_system_mail_add : pb::IExtensible
  {
    public sc_system_mail_add() {}
    
    private system_mail _mail_;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="mail_", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public system_mail mail_
    {
      get { return _mail_; }
      set { _mail_ = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same layout as sc_user_mail_add, with the user_mail under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_user_mail_update")]
  [global::System.Serializable]
  public class sc_user_mail_update : pb::IExtensible
  {
    public sc_user_mail_update() {}
    
    private user_mail _mail_;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public user_mail mail_
    {
      get { return _mail_; }
      set { _mail_ = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same shape as sc_system_mail_add except that the system_mail sits under tag 1 instead of tag
  /// 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_system_mail_update")]
  [global::System.Serializable]
  public class sc_system_mail_update : pb::IExtensible
  {
    public sc_system_mail_update() {}
    
    private system_mail _mail_;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public system_mail mail_
    {
      get { return _mail_; }
      set { _mail_ = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Identifies a single mail by its string mail_id under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_mail_del")]
  [global::System.Serializable]
  public class sc_mail_del : pb::IExtensible
  {
    public sc_mail_del() {}
    
    private string _mail_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Names any number of mails through the repeated mail_ids field; an empty list serializes to no
  /// tag 1 entries at all.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="cs_mail_draw_request")]
  [global::System.Serializable]
  public class cs_mail_draw_request : pb::IExtensible
  {
    public cs_mail_draw_request() {}
    
    /// <summary>
    /// Read-only list that is never null; each tag 1 string read is appended in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _mail_ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name="mail_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> mail_ids
    {
      get { return _mail_ids; }
    }
  
    private string _request_mark = "";
    /// <summary>
    /// Optional with a DefaultValue equal to the initializer, so a value matching that default is
    /// not written and an absent tag 2 reads back as that same value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="request_mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string request_mark
    {
      get { return _request_mark; }
      set { _request_mark = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// result is the only required field; err_msg, the reward list and request_mark may all be absent
  /// from the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_mail_draw_reply")]
  [global::System.Serializable]
  public class sc_mail_draw_reply : pb::IExtensible
  {
    public sc_mail_draw_reply() {}
    
    private uint _result;
    /// <summary>
    /// Always written as a varint, including 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private byte[] _err_msg = default(byte[]);
    /// <summary>
    /// Defaults to null; a reply without tag 2 leaves err_msg null, so readers must handle null
    /// before using the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] err_msg
    {
      get { return _err_msg; }
      set { _err_msg = value; }
    }
    private readonly global::System.Collections.Generic.List<network.pb_reward_info> _reward_info_s = new global::System.Collections.Generic.List<network.pb_reward_info>();
    /// <summary>
    /// Read-only, never-null list of pb_reward_info entries appended as tag 3 is read; an empty
    /// list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="reward_info_s", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_reward_info> reward_info_s
    {
      get { return _reward_info_s; }
    }
  
    private string _request_mark = "";
    /// <summary>
    /// Tag 4 here, tag 2 in cs_mail_draw_request and tag 3 in sc_mail_delete_reply; each message
    /// numbers request_mark on its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="request_mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string request_mark
    {
      get { return _request_mark; }
      set { _request_mark = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Removes one mail by id, unlike the draw request, which takes a list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="cs_mail_delete_request")]
  [global::System.Serializable]
  public class cs_mail_delete_request : pb::IExtensible
  {
    public cs_mail_delete_request() {}
    
    private string _mail_id;
    /// <summary>
    /// Required, so mail_id is always written, and protobuf-net writes strings as UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private string _request_mark = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="request_mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string request_mark
    {
      get { return _request_mark; }
      set { _request_mark = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has the same optional err_msg and request_mark fields as sc_mail_draw_reply, but no reward
  /// list, so request_mark sits at tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_mail_delete_reply")]
  [global::System.Serializable]
  public class sc_mail_delete_reply : pb::IExtensible
  {
    public sc_mail_delete_reply() {}
    
    private uint _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private byte[] _err_msg = default(byte[]);
    /// <summary>
    /// Null by default and not written while null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] err_msg
    {
      get { return _err_msg; }
      set { _err_msg = value; }
    }
    private string _request_mark = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="request_mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string request_mark
    {
      get { return _request_mark; }
      set { _request_mark = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries only the id of the mail it names.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="cs_read_mail")]
  [global::System.Serializable]
  public class cs_read_mail : pb::IExtensible
  {
    public cs_read_mail() {}
    
    private string _mail_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mail_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds two independent repeated fields, mines under tag 1 and rob_records under tag 2, both
  /// read-only and never null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_mine_info")]
  [global::System.Serializable]
  public class sc_mine_info : pb::IExtensible
  {
    public sc_mine_info() {}
    
    /// <summary>
    /// Each tag 1 sub-message becomes one pb_single_mine_info appended to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<network.pb_single_mine_info> _mines = new global::System.Collections.Generic.List<network.pb_single_mine_info>();
    [global::ProtoBuf.ProtoMember(1, Name="mines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_single_mine_info> mines
    {
      get { return _mines; }
    }
  
    private readonly global::System.Collections.Generic.List<network.pb_single_mine_rob_record> _rob_records = new global::System.Collections.Generic.List<network.pb_single_mine_rob_record>();
    /// <summary>
    /// Each tag 2 sub-message becomes one pb_single_mine_rob_record appended to this list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="rob_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<network.pb_single_mine_rob_record> rob_records
    {
      get { return _rob_records; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Every field is optional with default 0, so an instance whose three values are all 0 serializes
  /// to zero bytes, and a reader sees all 0 whether they were sent or not.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="sc_mine_rob_sustain_info")]
  [global::System.Serializable]
  public class sc_mine_rob_sustain_info : pb::IExtensible
  {
    public sc_mine_rob_sustain_info() {}
    
    private uint _mine_energy = default(uint);
    /// <summary>
    /// Not written when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="mine_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mine_energy
    {
      get { return _mine_energy; }
      set { _mine_energy = value; }
    }
    private uint _mine_energy_recovery_time = default(uint);
    /// <summary>
    /// A uint varint not written when 0; no unit or conversion is applied here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="mine_energy_recovery_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mine_energy_recovery_time
    {
      get { return _mine_energy_recovery_time; }
      set { _mine_energy_recovery_time = value; }
    }
    private uint _mine_search_times = default(uint);
    /// <summary>
    /// Follows the same rule: 0 is skipped on write and restored from the initializer on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="mine_search_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mine_search_times
    {
      get { return _mine_search_times; }
      set { _mine_search_times = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Mixes optional varints, fixed-size floats and a repeated string list; protobuf-net writes
  /// members in tag order, so declaring guard_uuids (tag 5) before reward_value (tag 4) does not
  /// change the byte order.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="pb_single_mine_info")]
  [global::System.Serializable]
  public class pb_single_mine_info : pb::IExtensible
  {
    public pb_single_mine_info() {}
    
    private uint _id = default(uint);
    /// <summary>
    /// Optional uint; an id of 0 is not written and cannot be told apart from a missing id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _rest_occupy_time = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="rest_occupy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rest_occupy_time
    {
      get { return _rest_occupy_time; }
      set { _rest_occupy_time = value; }
    }
    private uint _occupy_type = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="occupy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint occupy_type
    {
      get { return _occupy_type; }
      set { _occupy_type = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _guard_uuids = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Read-only list of strings, never null; each tag 5 entry read is appended in wire order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name="guard_uuids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> guard_uuids
    {
      get { return _guard_uuids; }
    }
  
    private float _reward_value = default(float);
    /// <summary>
    /// FixedSize for a float means four bytes after key byte 37 (tag 4, wire type 5); a value of
    /// 0.0 equals the DefaultValue and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="reward_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float reward_value
    {
      get { return _reward_value; }
      set { _reward_value = value; }
    }
    private float _reward_value_per_hour = default(float);
    /// <summary>
    /// Also a four-byte float, with key byte 53 for tag 6; like reward_value it is left out when
    /// 0.0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="reward_value_per_hour", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float reward_value_per_hour
    {
      get { return _reward_value_per_hour; }
      set { _reward_value_per_hour = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
