/*
 * Declares a reply contract with a required result, an optional raw byte err_msg and an optional
 * my_car_id string. Both optional fields are left out of the output while they still hold their
 * defaults, which are null and an empty string.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_start_drive_car_reply")]
    public class sc_start_drive_car_reply : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private byte[] _err_msg;
        private string _my_car_id = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_start_drive_car_reply() {}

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
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"my_car_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string my_car_id
        {
            get { return _my_car_id; }
            set { _my_car_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
