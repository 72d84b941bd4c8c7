/*
 * Declares the protobuf-net contract for a message with two repeated fields: a plain list of
 * unsigned ids and a list of pos/need_num pairs. Both lists are created with the object and are
 * only added to, so callers fill them rather than replace them. Deserialization also appends into
 * these same instances.
 */
using System.Collections.Generic;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"pb_need_car_info")]
    public class pb_need_car_info : global::ProtoBuf.IExtensible
    {
        private uint _pos;
        private uint _need_num;
        private global::ProtoBuf.IExtension extensionObject;

        public pb_need_car_info() {}

        /// <summary>
        /// Both pos and need_num are required, so a pair of zeros still writes two varints, as 08
        /// 00 10 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"need_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint need_num
        {
            get { return _need_num; }
            set { _need_num = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_give_more_tribute_car_req")]
    public class cs_give_more_tribute_car_req : global::ProtoBuf.IExtensible
    {
        private readonly List<uint> _discard_car_list = new List<uint>();
        private readonly List<pb_need_car_info> _need_info = new List<pb_need_car_info>();
        private global::ProtoBuf.IExtension extensionObject;
        public cs_give_more_tribute_car_req() {}
        /// <summary>
        /// This field is not marked packed, so each value goes out with its own tag. For example,
        /// {5, 7} becomes 08 05 08 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"discard_car_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> discard_car_list => _discard_car_list;

        /// <summary>
        /// Each pb_need_car_info is written as its own length-delimited field 2 entry, and list
        /// order is kept on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"need_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pb_need_car_info> need_info => _need_info;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
