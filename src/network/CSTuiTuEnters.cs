/*
 * Declares three protobuf-net contracts that each carry a required unsigned tuitu_id as field 1.
 * The first adds a required boolean, the second carries the id alone, and the third adds a
 * repeated list of hero messages. Since the id has the same number and format in all three, it
 * encodes identically in each; for example, 1 becomes 08 01.
 */
using System.Collections.Generic;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_tuitu_enter")]
    public class cs_tuitu_enter : global::ProtoBuf.IExtensible
    {
        private uint _tuitu_id;
        private bool _is_stick;
        private global::ProtoBuf.IExtension extensionObject;

        public cs_tuitu_enter() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        /// <summary>
        /// A required bool is written as varint 0 or 1 under tag 0x10 even when false. A fresh
        /// instance therefore serializes as 08 00 10 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_stick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_stick
        {
            get { return _is_stick; }
            set { _is_stick = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_tuitu_enter_back")]
    public class sc_tuitu_enter_back : global::ProtoBuf.IExtensible
    {
        private uint _tuitu_id;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_tuitu_enter_back() {}

        /// <summary>
        /// Only this id is carried, so a fresh instance serializes as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_tuitu_enter_back_guide")]
    public class sc_tuitu_enter_back_guide : global::ProtoBuf.IExtensible
    {
        private uint _tuitu_id;
        private readonly List<hero> _list = new List<hero>();
        private global::ProtoBuf.IExtension extensionObject;

        public sc_tuitu_enter_back_guide() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        /// <summary>
        /// This readonly list is filled by appending on read. Each hero is written as its own
        /// length-delimited field 2 entry, and nothing is written when the list is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<hero> list => _list;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
