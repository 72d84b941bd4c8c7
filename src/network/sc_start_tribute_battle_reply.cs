/*
 * Declares a reply contract with a required result and leader_hero_uuid, a repeated list of hero
 * messages, an optional nested pvp_battle_obj_other_info and an optional raw byte err_msg. The
 * properties are declared in a different order from their field numbers. Protobuf-net writes by
 * field number, so leader_hero_uuid goes out as field 2 before the heroes list at field 3.
 */
using System.Collections.Generic;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_start_tribute_battle_reply")]
    public class sc_start_tribute_battle_reply : global::ProtoBuf.IExtensible
    {
        private uint _result;
        private readonly List<hero> _heroes = new List<hero>();
        /// <summary>
        /// Unlike the string fields elsewhere that use DefaultValue(""), this one has no
        /// initializer and starts as null.
        /// </summary>
        private string _leader_hero_uuid;
        private pvp_battle_obj_other_info _obj_other;
        private byte[] _err_msg;
        private global::ProtoBuf.IExtension extensionObject;

        public sc_start_tribute_battle_reply() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leader_hero_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string leader_hero_uuid
        {
            get { return _leader_hero_uuid; }
            set { _leader_hero_uuid = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<hero> heroes => _heroes;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"obj_other", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public pvp_battle_obj_other_info obj_other
        {
            get { return _obj_other; }
            set { _obj_other = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"err_msg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
