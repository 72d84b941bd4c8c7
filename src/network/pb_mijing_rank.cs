/*
 * Describes one ranking entry as a protobuf-net message with four required fields: rank, name as
 * raw bytes, damage and head_icon. pb_close_mijing_info and pb_open_mijing_info both hold lists of
 * it.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="pb_mijing_rank")]
  [global::System.Serializable]
  public partial class pb_mijing_rank : global::ProtoBuf.IExtensible
  {
    
    private uint _rank;
    private byte[] _name;
    private int _damage;
    private string _head_icon;
    private global::ProtoBuf.IExtension extensionObject;

    public pb_mijing_rank() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// damage is a signed int encoded as a plain varint, so a negative value such as -5 is written
    /// as ten bytes; pb_open_mijing_info, by contrast, keeps my_damage as uint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damage
    {
      get { return _damage; }
      set { _damage = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
