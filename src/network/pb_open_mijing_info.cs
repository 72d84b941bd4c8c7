/*
 * Groups cd_end_time, left_hp, my_rank and my_damage with a repeated list of pb_mijing_rank
 * entries in one protobuf-net message, which sc_guild_mijing_query_back carries in its optional
 * open_mijing_info field. The four scalars are required and always written, and the list is
 * written as one tag-5 record per entry.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="pb_open_mijing_info")]
  [global::System.Serializable]
  public partial class pb_open_mijing_info : global::ProtoBuf.IExtensible
  {
    
    private uint _cd_end_time;
    private uint _left_hp;
    private uint _my_rank;
    private uint _my_damage;
    /// <summary>
    /// The list is readonly and created up front, so protobuf-net fills this same list on decode;
    /// rank_info is empty, never null, when no tag-5 entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pb_mijing_rank> _rank_info = new global::System.Collections.Generic.List<pb_mijing_rank>();
    private global::ProtoBuf.IExtension extensionObject;

    public pb_open_mijing_info() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="cd_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint cd_end_time
    {
      get { return _cd_end_time; }
      set { _cd_end_time = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="left_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint left_hp
    {
      get { return _left_hp; }
      set { _left_hp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint my_rank
    {
      get { return _my_rank; }
      set { _my_rank = value; }
    }
    /// <summary>
    /// my_damage is unsigned here while pb_mijing_rank.damage is signed, so copying a value between
    /// them needs an explicit cast.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="my_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint my_damage
    {
      get { return _my_damage; }
      set { _my_damage = value; }
    }
    [global::ProtoBuf.ProtoMember(5, Name="rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pb_mijing_rank> rank_info
    {
      get { return _rank_info; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
