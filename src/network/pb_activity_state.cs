/*
 * Declares two protobuf-net contracts: a message carrying a repeated list of per-activity state
 * records, and the record itself with three required unsigned fields. The list is read-only and
 * created eagerly, so protobuf-net fills it by adding items during deserialization and callers
 * never see null.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace network {
    [Serializable, ProtoContract(Name = @"sc_activity_state_update")]
    public class sc_activity_state_update : IExtensible {
        private IExtension extensionObject;
        private readonly List<pb_activity_state> _list = new List<pb_activity_state>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Without IsRequired, an empty list writes no entries at all on the wire.
        /// </summary>
        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<pb_activity_state> list {
            get { return _list; }
        }
}

    [Serializable, ProtoContract(Name = @"pb_activity_state")]
    public class pb_activity_state : IExtensible {
        private uint _type;
        private uint _state;
        private uint _left_time;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is zero, and TwosComplement
        /// encodes it as a plain varint; state and left_time below follow the same rules.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public uint state {
            get { return _state; }
            set { _state = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"left_time", DataFormat = DataFormat.TwosComplement)]
        public uint left_time {
            get { return _left_time; }
            set { _left_time = value; }
        }
}

}
