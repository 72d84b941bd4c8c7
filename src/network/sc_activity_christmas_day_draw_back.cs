/*
 * Protobuf-net reply message holding a required unsigned result code and a repeated list of
 * pb_reward_info entries. The rewards list is read-only and pre-created, so deserialization
 * appends into it, and it is empty rather than null when no rewards arrive.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace network {
    [Serializable, ProtoContract(Name = @"sc_activity_christmas_day_draw_back")]
    public class sc_activity_christmas_day_draw_back : IExtensible {
        private uint _result;
        private IExtension extensionObject;
        private readonly List<pb_reward_info> _rewards = new List<pb_reward_info>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, Name = @"rewards", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> rewards {
            get { return _rewards; }
        }
}

}
