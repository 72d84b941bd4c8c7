/*
 * Returns success, err_msg and type as three required fields, tags 1 to 3, of a protobuf-net
 * message; type mirrors the single field of cs_guild_new_checkin_req.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_new_checkin_reply")]
  [global::System.Serializable]
  public partial class sc_guild_new_checkin_reply : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private byte[] _err_msg;
    private uint _type;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_new_checkin_reply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// err_msg is raw bytes rather than a string, so any character decoding happens in the code
    /// that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] err_msg
    {
      get { return _err_msg; }
      set { _err_msg = value; }
    }
    /// <summary>
    /// type keeps the same uint varint form as in the request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
