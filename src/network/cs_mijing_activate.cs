/*
 * Wraps a required mijing_id under tag 1 of a protobuf-net message. It has the same single-field
 * layout as cs_guild_mijing_enter_battle, so the bytes alone do not tell the two apart and the
 * receiver must already know which type to decode.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_mijing_activate")]
  [global::System.Serializable]
  public partial class cs_mijing_activate : global::ProtoBuf.IExtensible
  {
    
    private uint _mijing_id;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_mijing_activate() {}
    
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
