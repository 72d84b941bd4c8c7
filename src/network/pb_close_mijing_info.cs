/*
 * Bundles kill_name, kill_head_icon and a repeated list of pb_mijing_rank entries into one
 * protobuf-net message. kill_name is raw bytes, so any text decoding is left to the code that
 * reads it.
 */
namespace network
{
  [ProtoBuf.ProtoContract(Name="pb_close_mijing_info")]
  [global::System.Serializable]
  public partial class pb_close_mijing_info : global::ProtoBuf.IExtensible
  {
    
    private byte[] _kill_name;
    private string _kill_head_icon;
    /// <summary>
    /// The list is created once and never replaced. protobuf-net appends decoded entries to it, so
    /// rank_info is never null and is empty when tag 3 is absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pb_mijing_rank> _rank_info = new global::System.Collections.Generic.List<pb_mijing_rank>();
    private global::ProtoBuf.IExtension extensionObject;

    public pb_close_mijing_info() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kill_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] kill_name
    {
      get { return _kill_name; }
      set { _kill_name = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="kill_head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kill_head_icon
    {
      get { return _kill_head_icon; }
      set { _kill_head_icon = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name="rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pb_mijing_rank> rank_info
    {
      get { return _rank_info; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
