/*
 * Reports skill_id, level and exp as three required varints under tags 1 to 3 of a protobuf-net
 * message.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="pb_tech_skill")]
  [global::System.Serializable]
  public partial class pb_tech_skill : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// All three fields are uint, so small values stay compact: a level of 5 encodes as one byte
    /// after its tag, and an exp of 300 as two bytes.
    /// </summary>
    private uint _skill_id;
    private uint _level;
    private uint _exp;
    private global::ProtoBuf.IExtension extensionObject;

    public pb_tech_skill() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
