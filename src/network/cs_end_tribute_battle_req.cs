/*
 * Declares a protobuf-net contract with one required unsigned result, written as a varint under
 * field 1.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_end_tribute_battle_req")]
    public class cs_end_tribute_battle_req : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private global::ProtoBuf.IExtension extensionObject;

        public cs_end_tribute_battle_req() {}

        /// <summary>
        /// Required, so a result of 0 is still written, as 08 00, and a result of 1 as 08 01.
        /// </summary>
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
