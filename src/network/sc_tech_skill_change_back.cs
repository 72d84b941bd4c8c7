/*
 * Returns success and msg as two required fields, tags 1 and 2, of a protobuf-net message, laid
 * out the same way as sc_mijing_activate_back.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="sc_tech_skill_change_back")]
  [global::System.Serializable]
  public partial class sc_tech_skill_change_back : global::ProtoBuf.IExtensible
  {
    
    private uint _success;
    private string _msg;
    private global::ProtoBuf.IExtension extensionObject;

    public sc_tech_skill_change_back() {}
    
    /// <summary>
    /// Both fields are written every time, so a success of 0 and an empty msg still appear on the
    /// wire.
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
