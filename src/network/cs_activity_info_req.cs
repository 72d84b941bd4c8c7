/*
 * Fieldless protobuf-net message contract whose only state is the extension object protobuf-net
 * uses to retain unrecognized fields across round trips.
 */
using System;
using ProtoBuf;

namespace network {
    [Serializable, ProtoContract(Name = @"cs_activity_info_req")]
    public class cs_activity_info_req : IExtensible {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
