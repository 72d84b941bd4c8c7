/*
 * Declares a one-field protobuf-net contract whose required player_uuid string is written
 * length-prefixed as field 1.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_appoint_friend_guard_req")]
    public class cs_appoint_friend_guard_req : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so the value starts as null. This differs from
        /// sc_appoint_friend_guard_reply, which initializes its player_uuid to an empty string.
        /// </summary>
        private string _player_uuid;
        private global::ProtoBuf.IExtension extensionObject;

        public cs_appoint_friend_guard_req() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string player_uuid
        {
            get { return _player_uuid; }
            set { _player_uuid = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
