/*
 * Declares a field-free protobuf-net message; serializing it produces no bytes unless unknown
 * fields were kept in its extension store.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_tech_info_query")]
  [global::System.Serializable]
  public partial class cs_tech_info_query : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;

    public cs_tech_info_query() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
