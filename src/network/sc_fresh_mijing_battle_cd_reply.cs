/*
 * Returns a required success varint and an err_msg byte array as tags 1 and 2 of a protobuf-net
 * message, the same layout as the first two fields of sc_draw_activity_box_reply.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_fresh_mijing_battle_cd_reply")]
  [global::System.Serializable]
  public partial class sc_fresh_mijing_battle_cd_reply : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private byte[] _err_msg;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_fresh_mijing_battle_cd_reply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// err_msg carries bytes, not a string, so no character encoding is applied when it is read or
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] err_msg
    {
      get { return _err_msg; }
      set { _err_msg = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
