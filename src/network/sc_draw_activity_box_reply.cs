/*
 * Returns success, err_msg and box_id as three required fields of a protobuf-net message. box_id
 * repeats the field of cs_draw_activity_box_req but at tag 3 instead of tag 1.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_draw_activity_box_reply")]
  [global::System.Serializable]
  public partial class sc_draw_activity_box_reply : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private byte[] _err_msg;
    private uint _box_id;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_draw_activity_box_reply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// err_msg is kept as raw bytes, so turning it into text is up to the reader; because it is
    /// required, it is written on each serialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] err_msg
    {
      get { return _err_msg; }
      set { _err_msg = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint box_id
    {
      get { return _box_id; }
      set { _box_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
