/*
 * Declares a reply contract with a required result, an optional raw byte err_msg and a required
 * new_car_phase. Field numbers, not declaration order, decide the wire layout, so the optional
 * err_msg sits as field 2 between the two required varints.
 */
namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_call_best_car_reply")]
    public class sc_call_best_car_reply : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private byte[] _err_msg;
        private uint _new_car_phase;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_call_best_car_reply() {}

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
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"new_car_phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint new_car_phase
        {
            get { return _new_car_phase; }
            set { _new_car_phase = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
