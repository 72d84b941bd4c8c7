/*
 * Returns success, msg, last_hp and my_use_time as four required fields, tags 1 to 4, of a
 * protobuf-net message. All four are written on each serialization, so a last_hp or my_use_time of
 * 0 still reaches the receiver as an explicit value.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_mijing_enter_battle_back")]
  [global::System.Serializable]
  public partial class sc_guild_mijing_enter_battle_back : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private string _msg;
    private uint _last_hp;
    private uint _my_use_time;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_mijing_enter_battle_back() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// Unlike sc_draw_activity_box_reply.err_msg, msg here is a string, so protobuf-net encodes and
    /// decodes it as UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="last_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint last_hp
    {
      get { return _last_hp; }
      set { _last_hp = value; }
    }
    /// <summary>
    /// my_use_time is a uint, matching use_time in cs_guild_mijing_battle_end.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="my_use_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint my_use_time
    {
      get { return _my_use_time; }
      set { _my_use_time = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
