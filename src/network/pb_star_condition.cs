/*
 * Describes one star condition: a required con_id, three float parameters and a passed flag. Both
 * cs_tuitu_kill_monster_check and sc_battle_end_back contain this type, so changing its tags
 * changes both messages.
 */
using System;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_star_condition")]
    public partial class pb_star_condition : global::ProtoBuf.IExtensible
    {
        public pb_star_condition() {}
        private uint _con_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"con_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint con_id
        {
            get { return _con_id; }
            set { _con_id = value; }
        }
        /// <summary>
        /// FixedSize writes each float as four little-endian bytes whatever its value, so the three
        /// parameters always take twelve bytes plus their tags. NaN and infinities pass through
        /// unchanged.
        /// </summary>
        private float _condition_1;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"condition_1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float condition_1
        {
            get { return _condition_1; }
            set { _condition_1 = value; }
        }
        private float _condition_2;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"condition_2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float condition_2
        {
            get { return _condition_2; }
            set { _condition_2 = value; }
        }
        private float _condition_3;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"condition_3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float condition_3
        {
            get { return _condition_3; }
            set { _condition_3 = value; }
        }
        /// <summary>
        /// Encoded as a varint 0 or 1 and written even when false, because the field is required.
        /// </summary>
        private bool _passed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"passed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool passed
        {
            get { return _passed; }
            set { _passed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
