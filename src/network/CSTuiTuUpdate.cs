/*
 * Declares a protobuf-net update message with four required unsigned varints and a repeated list
 * of star records, plus the contract for those records. Each star record holds a required
 * tuitu_id, a required star count and a repeated list of unsigned ids. The lists are readonly and
 * created with the object, so deserialization appends into them and an unset list is empty rather
 * than null.
 */
using System.Collections.Generic;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_tuitu_update")]
    public class sc_tuitu_update : global::ProtoBuf.IExtensible
    {
        private uint _tuitu_id;
        private uint _tuitu_cls;
        private uint _elite_tuitu_id;
        private uint _elite_passed_cls;
        private readonly List<pb_tuitu_star> _star_list = new List<pb_tuitu_star>();
        private global::ProtoBuf.IExtension extensionObject;

        public sc_tuitu_update() {}

        /// <summary>
        /// All four scalar fields are required, so a fresh instance writes four zero varints, eight
        /// bytes in all, before any list entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tuitu_cls", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_cls
        {
            get { return _tuitu_cls; }
            set { _tuitu_cls = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"elite_tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint elite_tuitu_id
        {
            get { return _elite_tuitu_id; }
            set { _elite_tuitu_id = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"elite_passed_cls", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint elite_passed_cls
        {
            get { return _elite_passed_cls; }
            set { _elite_passed_cls = value; }
        }
        /// <summary>
        /// Each pb_tuitu_star is written as a separate length-delimited field 5 entry, with tag
        /// byte 0x2A, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"star_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pb_tuitu_star> star_list => _star_list;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"pb_tuitu_star")]
    public class pb_tuitu_star : global::ProtoBuf.IExtensible
    {
        private uint _tuitu_id;
        private uint _star;
        private readonly List<uint> _achieve_id_list = new List<uint>();
        private global::ProtoBuf.IExtension extensionObject;

        public pb_tuitu_star() {}

        /// <summary>
        /// This tuitu_id is field 1 of the nested record and is encoded independently of the outer
        /// message's field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Not packed, so each id carries its own tag 0x18. For example, ids {4, 9} encode as 18 04
        /// 18 09 inside the star record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"achieve_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> achieve_id_list => _achieve_id_list;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
