/*
 * Protobuf-net message holding two required unsigned values and a repeated list of unsigned
 * integers. The list has only a getter, so protobuf-net fills the pre-created instance during
 * deserialization.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace network {
    [Serializable, ProtoContract(Name = @"sc_activity_info_update")]
    public class sc_activity_info_update : IExtensible {
        private uint _base_activity_id;
        private uint _current_data;
        private IExtension extensionObject;
        private readonly List<uint> _draw_info_list = new List<uint>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Field number 1 fixes its wire position; renumbering breaks compatibility with existing
        /// peers.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"base_activity_id", DataFormat = DataFormat.TwosComplement)]
        public uint base_activity_id {
            get { return _base_activity_id; }
            set { _base_activity_id = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"current_data", DataFormat = DataFormat.TwosComplement)]
        public uint current_data {
            get { return _current_data; }
            set { _current_data = value; }
        }
        /// <summary>
        /// Not packed: each element goes out as its own tagged varint, and an empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(3, Name = @"draw_info_list", DataFormat = DataFormat.TwosComplement)]
        public List<uint> draw_info_list {
            get { return _draw_info_list; }
        }
}

}
