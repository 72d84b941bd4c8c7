/*
 * Declares a protobuf-net message with no fields, so a serialized instance is empty on the wire
 * unless its extension store holds unknown fields read earlier.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_fresh_mijing_battle_cd_req")]
  [global::System.Serializable]
  public partial class cs_fresh_mijing_battle_cd_req : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;

    public cs_fresh_mijing_battle_cd_req() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
