/*
 * Declares a reply contract that pairs a required unsigned result with optional raw bytes in
 * err_msg. Only the result is guaranteed to appear on the wire.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_tribute_speed_up_reply")]
    public class sc_tribute_speed_up_reply : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private byte[] _err_msg;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_tribute_speed_up_reply() {}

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
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
