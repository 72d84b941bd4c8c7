/*
 * Declares a protobuf-net contract that carries one required string, car_id, as length-delimited
 * field 1.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_start_tribute_battle_req")]
    public class cs_start_tribute_battle_req : global::ProtoBuf.IExtensible
    {
        private string _car_id;
        private global::ProtoBuf.IExtension extensionObject;

        public cs_start_tribute_battle_req() {}

        /// <summary>
        /// Starts as null. A value such as "c1" encodes as 0A 02 63 31: the tag byte, a length of
        /// 2, then the UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"car_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string car_id
        {
            get { return _car_id; }
            set { _car_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
