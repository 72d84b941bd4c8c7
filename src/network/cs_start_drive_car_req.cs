/*
 * Declares a protobuf-net contract with no fields. An instance serializes to zero bytes unless
 * unknown fields were captured in extensionObject on an earlier read, in which case those are
 * written back.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_start_drive_car_req")]
    public class cs_start_drive_car_req : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        public cs_start_drive_car_req() {}
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
