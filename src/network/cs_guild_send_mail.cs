/*
 * Sends two required strings as a protobuf-net message, player_uuid at tag 1 and content at tag 2,
 * both written as length-prefixed UTF-8.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_guild_send_mail")]
  [global::System.Serializable]
  public partial class cs_guild_send_mail : global::ProtoBuf.IExtensible
  {
    
    private string _player_uuid;
    private string _content;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_guild_send_mail() {}
    
    /// <summary>
    /// Because player_uuid is a string rather than a number, nothing here checks its format; any
    /// text, including an empty one, is encoded as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_uuid
    {
      get { return _player_uuid; }
      set { _player_uuid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
