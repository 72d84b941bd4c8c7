/*
 * Carries enter_flag, today_check_num, a repeated player_checkin_list and fuli_red_light in one
 * protobuf-net message. The two bools and the count are required and always written, while the
 * list may hold any number of uint values, including none.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_player_checkin_data")]
  [global::System.Serializable]
  public partial class sc_guild_player_checkin_data : global::ProtoBuf.IExtensible
  {
    
    private bool _enter_flag;
    private uint _today_check_num;
    /// <summary>
    /// The list is readonly and created here, so protobuf-net fills it in place; it is never null,
    /// and decoding into a reused instance appends to its old entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _player_checkin_list = new global::System.Collections.Generic.List<uint>();
    private bool _fuli_red_light;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_player_checkin_data() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="enter_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enter_flag
    {
      get { return _enter_flag; }
      set { _enter_flag = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="today_check_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint today_check_num
    {
      get { return _today_check_num; }
      set { _today_check_num = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name="player_checkin_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> player_checkin_list
    {
      get { return _player_checkin_list; }
    }
  
    /// <summary>
    /// bools use plain varint form, so fuli_red_light costs one byte for its value after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="fuli_red_light", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fuli_red_light
    {
      get { return _fuli_red_light; }
      set { _fuli_red_light = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
