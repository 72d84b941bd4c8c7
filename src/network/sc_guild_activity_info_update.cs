/*
 * Carries today_have_checkin_type and a repeated list of uint values, today_get_box_list, in one
 * protobuf-net message.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_activity_info_update")]
  [global::System.Serializable]
  public partial class sc_guild_activity_info_update : global::ProtoBuf.IExtensible
  {
    
    private uint _today_have_checkin_type;
    /// <summary>
    /// The list is readonly and filled in place by protobuf-net, so it is empty rather than null
    /// when no tag-2 values arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _today_get_box_list = new global::System.Collections.Generic.List<uint>();
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_activity_info_update() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="today_have_checkin_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint today_have_checkin_type
    {
      get { return _today_have_checkin_type; }
      set { _today_have_checkin_type = value; }
    }
    /// <summary>
    /// Without IsPacked, each list element is written as its own tag-2 varint, so three entries
    /// mean three tag bytes plus three values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="today_get_box_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> today_get_box_list
    {
      get { return _today_get_box_list; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
