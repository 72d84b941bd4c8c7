/*
 * Declares a reply contract with a single required unsigned result and nothing else, so an
 * instance always serializes to at least two bytes.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_give_more_tribute_car_reply")]
    public class sc_give_more_tribute_car_reply : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_give_more_tribute_car_reply() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
