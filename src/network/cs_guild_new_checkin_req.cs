/*
 * Holds a single required type value under tag 1 of a protobuf-net message. Because it is
 * required, it is written even when it is 0, so the receiver always sees an explicit value.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_guild_new_checkin_req")]
  [global::System.Serializable]
  public partial class cs_guild_new_checkin_req : global::ProtoBuf.IExtensible
  {
    
    private uint _type;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_guild_new_checkin_req() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
