/*
 * Declares an empty protobuf-net message that has no fields of its own and carries only whatever
 * unknown fields its extension store retains.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_guild_mijing_query")]
  [global::System.Serializable]
  public partial class cs_guild_mijing_query : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;

    public cs_guild_mijing_query() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
