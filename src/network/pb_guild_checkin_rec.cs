/*
 * Pairs a player_name, held as raw bytes, with a required type varint as one protobuf-net message;
 * sc_guild_checkin_record_update carries a list of these.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="pb_guild_checkin_rec")]
  [global::System.Serializable]
  public partial class pb_guild_checkin_rec : global::ProtoBuf.IExtensible
  {
    
    private byte[] _player_name;
    private uint _type;
    private global::ProtoBuf.IExtension extensionObject;

    public pb_guild_checkin_rec() {}
    
    /// <summary>
    /// player_name stays as bytes, so no character encoding is applied or checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] player_name
    {
      get { return _player_name; }
      set { _player_name = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
