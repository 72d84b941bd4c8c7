/*
 * Carries a single box_id value as a protobuf-net message. box_id is tag 1 and required, so it is
 * written as a varint even when it is zero.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_draw_activity_box_req")]
  [global::System.Serializable]
  public partial class cs_draw_activity_box_req : global::ProtoBuf.IExtensible
  {
    
    private uint _box_id;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_draw_activity_box_req() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint box_id
    {
      get { return _box_id; }
      set { _box_id = value; }
    }
    /// <summary>
    /// Creates the extension store lazily when createIfMissing is true; protobuf-net uses that
    /// store to keep fields this contract does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
