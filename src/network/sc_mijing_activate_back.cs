/*
 * Returns success and msg as two required fields, tags 1 and 2, of a protobuf-net message. Its
 * bytes match sc_guild_send_mail_back, so the reader must already know which of the two it
 * expects.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_mijing_activate_back")]
  [global::System.Serializable]
  public partial class sc_mijing_activate_back : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private string _msg;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_mijing_activate_back() {}
    
    /// <summary>
    /// success is an unsigned varint, so the values 0 and 1 each take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint success
    {
      get { return _success; }
      set { _success = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
