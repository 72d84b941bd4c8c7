/*
 * Declares a record entry message and an update message that wraps a required upd_type with a
 * repeated list of those entries. Each entry mixes one required varint, optional scalars that
 * protobuf-net omits when they hold their declared default, a raw byte field and a repeated nested
 * list. For the optional fields, a reader cannot tell "sent as zero" from "not sent", because both
 * read back as zero or null.
 */
using System.Collections.Generic;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"pb_tribute_rec")]
    public class pb_tribute_rec : global::ProtoBuf.IExtensible
    {
        private uint _type;
        private byte[] _obj_name;
        private uint _obj_car_phase;
        private uint _success;
        private readonly List<pb_reward_info> _reward_info = new List<pb_reward_info>();
        private global::ProtoBuf.IExtension extensionObject;

        public pb_tribute_rec() {}

        /// <summary>
        /// Required, so it is written as a varint even when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Kept as raw bytes, with no text decoding in this contract. It is null by default and is
        /// then not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"obj_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] obj_name
        {
            get { return _obj_name; }
            set { _obj_name = value; }
        }
        /// <summary>
        /// With DefaultValue 0, a value of 0 is not written, and a missing field 3 reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"obj_car_phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute((uint)0)]
        public uint obj_car_phase
        {
            get { return _obj_car_phase; }
            set { _obj_car_phase = value; }
        }
        /// <summary>
        /// Follows the same default rule as obj_car_phase: a reader gets 0 both when the sender set
        /// 0 and when it left the field out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute((uint)0)]
        public uint success
        {
            get { return _success; }
            set { _success = value; }
        }
        /// <summary>
        /// Field 5 entries are length-delimited with tag byte 0x2A, one per element. On read they
        /// are appended to this readonly list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pb_reward_info> reward_info => _reward_info;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_tribute_rec_info_update")]
    public class sc_tribute_rec_info_update : global::ProtoBuf.IExtensible
    {
        private uint _upd_type;
        private readonly List<pb_tribute_rec> _rec_info = new List<pb_tribute_rec>();
        private global::ProtoBuf.IExtension extensionObject;

        public sc_tribute_rec_info_update() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"upd_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint upd_type
        {
            get { return _upd_type; }
            set { _upd_type = value; }
        }
        /// <summary>
        /// Readonly and never null. An update with no entries serializes as just the upd_type
        /// varint, which is two bytes for any value under 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"rec_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pb_tribute_rec> rec_info => _rec_info;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
