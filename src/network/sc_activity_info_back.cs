/*
 * Protobuf-net message carrying a repeated list of pb_base_activity records plus three required
 * unsigned values. Field numbers, not declaration order, define the wire layout, so the list is
 * field 1 even though it is declared after the scalar fields.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace network {
    [Serializable, ProtoContract(Name = @"sc_activity_info_back")]
    public class sc_activity_info_back : IExtensible {
        private uint _today_start_time;
        private uint _mission_activity_diamond_config;
        private uint _create_pass_day;
        private IExtension extensionObject;
        /// <summary>
        /// Created once and never replaced; deserialization adds to it, and with no entries it
        /// stays empty rather than null.
        /// </summary>
        private readonly List<pb_base_activity> _list = new List<pb_base_activity>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<pb_base_activity> list {
            get { return _list; }
        }
        /// <summary>
        /// Required fields are written even when zero, so receivers always see them on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"today_start_time", DataFormat = DataFormat.TwosComplement)]
        public uint today_start_time {
            get { return _today_start_time; }
            set { _today_start_time = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"mission_activity_diamond_config", DataFormat = DataFormat.TwosComplement)]
        public uint mission_activity_diamond_config {
            get { return _mission_activity_diamond_config; }
            set { _mission_activity_diamond_config = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"create_pass_day", DataFormat = DataFormat.TwosComplement)]
        public uint create_pass_day {
            get { return _create_pass_day; }
            set { _create_pass_day = value; }
        }
}

}
