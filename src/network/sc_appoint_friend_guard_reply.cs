/*
 * Declares a reply contract with a required unsigned result, an optional raw byte err_msg and an
 * optional player_uuid string. The optional fields are written only when they differ from their
 * declared defaults: null for the bytes and an empty string for the uuid. A fresh reply therefore
 * encodes as just 08 00.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_appoint_friend_guard_reply")]
    public class sc_appoint_friend_guard_reply : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private byte[] _err_msg;
        private string _player_uuid = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_appoint_friend_guard_reply() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"err_msg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string player_uuid
        {
            get { return _player_uuid; }
            set { _player_uuid = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
