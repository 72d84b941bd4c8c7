/*
 * Defines a protobuf-net message with five required uint counters and a list of pb_star_condition
 * entries. Every counter is a varint that is written even when it is 0. The class stores the
 * values as given and does no validation or totalling of its own.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_tuitu_kill_monster_check")]
    public partial class cs_tuitu_kill_monster_check : global::ProtoBuf.IExtensible
    {
        public cs_tuitu_kill_monster_check() {}
        private uint _flag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        /// <summary>
        /// monster_num, boss_num and fixed_num are stored as separate fields, and nothing here sums
        /// them or checks one against another.
        /// </summary>
        private uint _monster_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"monster_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint monster_num
        {
            get { return _monster_num; }
            set { _monster_num = value; }
        }
        private uint _boss_num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"boss_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint boss_num
        {
            get { return _boss_num; }
            set { _boss_num = value; }
        }
        private uint _fixed_num;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fixed_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fixed_num
        {
            get { return _fixed_num; }
            set { _fixed_num = value; }
        }
        /// <summary>
        /// This class states no unit for total_time. As an unsigned varint, small values take one
        /// byte and values near uint.MaxValue take five.
        /// </summary>
        private uint _total_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"total_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint total_time
        {
            get { return _total_time; }
            set { _total_time = value; }
        }
        /// <summary>
        /// Each condition carries its own passed flag. The list is appended to during
        /// deserialization, and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_star_condition> _condition_list = new global::System.Collections.Generic.List<pb_star_condition>();
        [global::ProtoBuf.ProtoMember(6, Name=@"condition_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_star_condition> condition_list
        {
            get { return _condition_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
