/*
 * Returns the state of one mijing_id as a protobuf-net message. is_opening, start_time, end_time
 * and boss_id are required, while close_mijing_info and open_mijing_info are optional nested
 * messages, so readers must null-check both because either may be absent after decoding.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_mijing_query_back")]
  [global::System.Serializable]
  public partial class sc_guild_mijing_query_back : global::ProtoBuf.IExtensible
  {
    
    private uint _mijing_id;
    /// <summary>
    /// is_opening is a bool written as a one-byte varint, 0 or 1.
    /// </summary>
    private bool _is_opening;
    private uint _start_time;
    private uint _end_time;
    private pb_close_mijing_info _close_mijing_info = null;
    private pb_open_mijing_info _open_mijing_info = null;
    private uint _boss_id;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_mijing_query_back() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mijing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mijing_id
    {
      get { return _mijing_id; }
      set { _mijing_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="is_opening", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_opening
    {
      get { return _is_opening; }
      set { _is_opening = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// Optional with a null default: protobuf-net writes tag 5 only when this is set, and leaves it
    /// null after decoding if tag 5 is missing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="close_mijing_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pb_close_mijing_info close_mijing_info
    {
      get { return _close_mijing_info; }
      set { _close_mijing_info = value; }
    }
    /// <summary>
    /// Follows the same rule as close_mijing_info, at tag 6. Nothing here ties either field to
    /// is_opening, so both, one or neither may be set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="open_mijing_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pb_open_mijing_info open_mijing_info
    {
      get { return _open_mijing_info; }
      set { _open_mijing_info = value; }
    }
    /// <summary>
    /// boss_id uses tag 7, and the decoder on the other side matches fields by these tag numbers,
    /// so changing them breaks decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint boss_id
    {
      get { return _boss_id; }
      set { _boss_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
