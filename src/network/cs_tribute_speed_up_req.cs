/*
 * Declares a protobuf-net contract with no members of its own. It writes nothing except unknown
 * fields that extensionObject preserved from an earlier read.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_tribute_speed_up_req")]
    public class cs_tribute_speed_up_req : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        public cs_tribute_speed_up_req() {}
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
