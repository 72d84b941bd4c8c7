/*
 * Reply with four required uint totals and a reward list. Each total is a varint written even when
 * it is 0. The class only stores these values and computes none of them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_tuitu_kill_monster_check_back")]
    public partial class sc_tuitu_kill_monster_check_back : global::ProtoBuf.IExtensible
    {
        public sc_tuitu_kill_monster_check_back() {}
        private uint _total_exp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"total_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint total_exp
        {
            get { return _total_exp; }
            set { _total_exp = value; }
        }
        private uint _total_money;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"total_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint total_money
        {
            get { return _total_money; }
            set { _total_money = value; }
        }
        /// <summary>
        /// This total_time uses tag 3, while cs_tuitu_kill_monster_check uses tag 5 for its field
        /// of the same name. Code copying one into the other therefore has to go by property, not
        /// tag.
        /// </summary>
        private uint _total_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"total_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint total_time
        {
            get { return _total_time; }
            set { _total_time = value; }
        }
        /// <summary>
        /// star is unsigned, and no upper bound is checked here.
        /// </summary>
        private uint _star;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// The tag 5 list is appended to during deserialization; an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _reward_list = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(5, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> reward_list
        {
            get { return _reward_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
