/*
 * Packs four required values into a protobuf-net message under tags 1 to 4: flag, use_time, damage
 * and battle_rpt. Every field is written on each serialization, so zero counts and an empty string
 * still appear on the wire.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_guild_mijing_battle_end")]
  [global::System.Serializable]
  public partial class cs_guild_mijing_battle_end : global::ProtoBuf.IExtensible
  {
    
    private uint _flag;
    private uint _use_time;
    private int _damage;
    private string _battle_rpt;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_guild_mijing_battle_end() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="use_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint use_time
    {
      get { return _use_time; }
      set { _use_time = value; }
    }
    /// <summary>
    /// damage is signed but uses plain varint encoding, so any negative value, for example -1, is
    /// sent as ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damage
    {
      get { return _damage; }
      set { _damage = value; }
    }
    /// <summary>
    /// battle_rpt is encoded as a length-prefixed UTF-8 string under tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="battle_rpt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battle_rpt
    {
      get { return _battle_rpt; }
      set { _battle_rpt = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
