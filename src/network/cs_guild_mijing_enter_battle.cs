/*
 * Wraps one required mijing_id, tag 1, in a protobuf-net message. The id is sent as a varint, so
 * ids from 0 to 127 take one byte after the tag and larger ids take more.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_guild_mijing_enter_battle")]
  [global::System.Serializable]
  public partial class cs_guild_mijing_enter_battle : global::ProtoBuf.IExtensible
  {
    
    private uint _mijing_id;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_guild_mijing_enter_battle() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="mijing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mijing_id
    {
      get { return _mijing_id; }
      set { _mijing_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
