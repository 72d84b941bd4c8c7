/*
 * Returns a required success varint and a required msg string, tags 1 and 2, as a protobuf-net
 * message; sc_mijing_activate_back and sc_tech_skill_change_back have the same two-field layout.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_guild_send_mail_back")]
  [global::System.Serializable]
  public partial class sc_guild_send_mail_back : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private string _msg;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_guild_send_mail_back() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// msg is a string, so it is sent as length-prefixed UTF-8 text.
    /// </summary>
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
