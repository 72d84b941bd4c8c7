/*
 * Declares two small protobuf-net contracts made only of required unsigned varints: one with a
 * single id, and one with an id, an idclientlocal and a type. Required fields are always written,
 * so zero values still appear on the wire. Each value below 128 takes two bytes including its tag.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_tuitu_scene_pass")]
    public class cs_tuitu_scene_pass : global::ProtoBuf.IExtensible
    {
        private uint _id;
        private global::ProtoBuf.IExtension extensionObject;

        public cs_tuitu_scene_pass() {}

        /// <summary>
        /// A fresh instance encodes as 08 00; an id of 300 as 08 AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_tuitu_kill_monster")]
    public class cs_tuitu_kill_monster : global::ProtoBuf.IExtensible
    {
        private uint _id;
        private uint _idclientlocal;
        private uint _type;
        private global::ProtoBuf.IExtension extensionObject;

        public cs_tuitu_kill_monster() {}

        /// <summary>
        /// Field numbers 1 to 3 fix the wire order of id, idclientlocal and type. For example, id
        /// 10, idclientlocal 2 and type 1 encode as 08 0A 10 02 18 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"idclientlocal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint idclientlocal
        {
            get { return _idclientlocal; }
            set { _idclientlocal = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
