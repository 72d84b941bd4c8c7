/*
 * Empty protobuf-net message with no members; it serializes to nothing beyond unknown fields that
 * protobuf-net keeps in its extension object.
 */
using System;
using ProtoBuf;

namespace network {
    [Serializable, ProtoContract(Name = @"cs_activity_christmas_day_draw")]
    public class cs_activity_christmas_day_draw : IExtensible {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
