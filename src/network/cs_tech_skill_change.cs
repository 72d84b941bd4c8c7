/*
 * Sends obj_type and skill_id as two required varints, tags 1 and 2, in a protobuf-net message.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="cs_tech_skill_change")]
  [global::System.Serializable]
  public partial class cs_tech_skill_change : global::ProtoBuf.IExtensible
  {
    
    private uint _obj_type;
    private uint _skill_id;
    private global::ProtoBuf.IExtension extensionObject;

    public cs_tech_skill_change() {}
    
    /// <summary>
    /// Both ids are always written, even when 0, so a property left unset on the sender arrives as
    /// an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="obj_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint obj_type
    {
      get { return _obj_type; }
      set { _obj_type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
