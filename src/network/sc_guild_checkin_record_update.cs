/*
 * Sends an upd_type varint and a repeated list of pb_guild_checkin_rec records, tags 1 and 2, as a
 * protobuf-net message.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_checkin_record_update")]
  [global::System.Serializable]
  public partial class sc_guild_checkin_record_update : global::ProtoBuf.IExtensible
  {
    
    private uint _upd_type;
    /// <summary>
    /// Created once and never reassigned. protobuf-net appends each decoded record to it, so
    /// decoding into a reused instance adds to any records already present, and an absent tag 2
    /// leaves the list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pb_guild_checkin_rec> _rec_list = new global::System.Collections.Generic.List<pb_guild_checkin_rec>();
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_checkin_record_update() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="upd_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint upd_type
    {
      get { return _upd_type; }
      set { _upd_type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name="rec_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pb_guild_checkin_rec> rec_list
    {
      get { return _rec_list; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
