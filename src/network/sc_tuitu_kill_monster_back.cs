/*
 * Reply carrying an id and idclientlocal pair with exp and money gains, plus two pb_reward_info
 * lists for items and heroes. All four scalars are required uint varints, so zero gains are still
 * sent, and either list may be empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_tuitu_kill_monster_back")]
    public partial class sc_tuitu_kill_monster_back : global::ProtoBuf.IExtensible
    {
        public sc_tuitu_kill_monster_back() {}
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Same tag and type as idclientlocal in the hero_dead messages, but nothing in this class
        /// ties the two together.
        /// </summary>
        private uint _idclientlocal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"idclientlocal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint idclientlocal
        {
            get { return _idclientlocal; }
            set { _idclientlocal = value; }
        }
        /// <summary>
        /// add_exp and add_money are unsigned, so they cannot express a loss.
        /// sc_tuitu_kill_monster_check_back has separate total_exp and total_money fields, and
        /// nothing here adds these gains into them.
        /// </summary>
        private uint _add_exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"add_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint add_exp
        {
            get { return _add_exp; }
            set { _add_exp = value; }
        }
        private uint _add_money;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"add_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint add_money
        {
            get { return _add_money; }
            set { _add_money = value; }
        }
        /// <summary>
        /// add_item and add_hero share an element type and differ only by tag, 5 versus 6. Swapping
        /// the tags would swap the two lists on the receiving side with no error.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _add_item = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(5, Name=@"add_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> add_item
        {
            get { return _add_item; }
        }
        
        private readonly global::System.Collections.Generic.List<pb_reward_info> _add_hero = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(6, Name=@"add_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> add_hero
        {
            get { return _add_hero; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
