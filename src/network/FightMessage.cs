/*
 * Defines protobuf-net contracts for fight messages. cs_tuitu_hero_dead and sc_tuitu_hero_dead
 * each carry a hero id string and a numeric idclientlocal. sc_battle_end_back carries a flag, a
 * star count, a reward list, an optional rank and a list of checked star conditions. The two
 * hero_dead classes share tags and types, so their bytes are identical and only the type given to
 * the deserializer tells them apart.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_tuitu_hero_dead")]
    public partial class cs_tuitu_hero_dead : global::ProtoBuf.IExtensible
    {
        public cs_tuitu_hero_dead() {}
        /// <summary>
        /// Required string under tag 1, encoded as length-prefixed UTF-8. It starts as null until
        /// it is assigned or read.
        /// </summary>
        private string _Heroid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Heroid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Heroid
        {
            get { return _Heroid; }
            set { _Heroid = value; }
        }
        /// <summary>
        /// Required varint under tag 2, written even when it is 0.
        /// </summary>
        private uint _idclientlocal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"idclientlocal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint idclientlocal
        {
            get { return _idclientlocal; }
            set { _idclientlocal = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_tuitu_hero_dead")]
    public partial class sc_tuitu_hero_dead : global::ProtoBuf.IExtensible
    {
        public sc_tuitu_hero_dead() {}
        private string _Heroid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Heroid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Heroid
        {
            get { return _Heroid; }
            set { _Heroid = value; }
        }
        private uint _idclientlocal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"idclientlocal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint idclientlocal
        {
            get { return _idclientlocal; }
            set { _idclientlocal = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_battle_end_back")]
    public partial class sc_battle_end_back : global::ProtoBuf.IExtensible
    {
        public sc_battle_end_back() {}

        /// <summary>
        /// flag and star are required varints; this class checks neither value's range.
        /// </summary>
        private uint _flag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private uint _star;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Although declared before new_rank, reward_list has tag 4. protobuf-net writes fields in
        /// tag order, so declaration order does not change the bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _reward_list = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(4, Name = "reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> reward_list
        {
            get { return _reward_list; }
        }
        /// <summary>
        /// Optional with default 0: a rank of 0 is not written and a missing field reads back as 0.
        /// A receiver therefore cannot tell "not sent" from zero.
        /// </summary>
        private uint _new_rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"new_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint new_rank
        {
            get { return _new_rank; }
            set { _new_rank = value; }
        }
        /// <summary>
        /// Tag 5 returns pb_star_condition entries, the same type that cs_tuitu_kill_monster_check
        /// sends in condition_list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_star_condition> _condition_list_checked = new global::System.Collections.Generic.List<pb_star_condition>();
        [global::ProtoBuf.ProtoMember(5, Name=@"condition_list_checked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_star_condition> condition_list_checked
        {
            get { return _condition_list_checked; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
