/*
 * Declares two protobuf-net message contracts. The first is a per-car entry that holds an update
 * type, a car id and an optional nested car record. The second is a wrapper that carries a
 * repeated list of those entries. Serialization follows the ProtoMember field numbers, not the
 * property names or the declaration order, so changing a number breaks wire compatibility.
 */
using System.Collections.Generic;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"pb_tribute_car_update_info")]
    public class pb_tribute_car_update_info : global::ProtoBuf.IExtensible
    {
        private uint _car_upd_type;
        private string _car_id;
        private pb_tribute_car_info _atler_car_info;
        private global::ProtoBuf.IExtension extensionObject;

        public pb_tribute_car_update_info() {}

        /// <summary>
        /// IsRequired makes protobuf-net write this varint on every serialize, even when it is
        /// zero. For example, 300 goes out as tag byte 0x08 followed by 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"car_upd_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint car_upd_type
        {
            get { return _car_upd_type; }
            set { _car_upd_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"car_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string car_id
        {
            get { return _car_id; }
            set { _car_id = value; }
        }
        /// <summary>
        /// Left null unless set. Protobuf-net skips a null nested message when writing, and on
        /// reading the property stays null if field 3 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"atler_car_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public pb_tribute_car_info atler_car_info
        {
            get { return _atler_car_info; }
            set { _atler_car_info = value; }
        }
        /// <summary>
        /// Fields whose numbers this contract does not declare are kept in extensionObject, which
        /// is created lazily only when createIfMissing is true. They are written back out on the
        /// next serialize.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_all_tribute_car_info_update")]
    public class sc_all_tribute_car_info_update : global::ProtoBuf.IExtensible
    {
        private readonly List<pb_tribute_car_update_info> _update_info = new List<pb_tribute_car_update_info>();
        private global::ProtoBuf.IExtension extensionObject;
        public sc_all_tribute_car_info_update() {}
        /// <summary>
        /// The list has no setter, so protobuf-net fills this readonly list by adding to it and it
        /// is never null. An empty list writes nothing, and each entry goes out as its own
        /// length-delimited field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"update_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pb_tribute_car_update_info> update_info => _update_info;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
