/*
 * Pairs a class_id with a reset_times count, both as required varints; sc_tuitu_times_update sends
 * a list of these.
 */
using System;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_elite_reset_info")]
    public partial class pb_elite_reset_info : global::ProtoBuf.IExtensible
    {
        public pb_elite_reset_info() {}
        private uint _class_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint class_id
        {
            get { return _class_id; }
            set { _class_id = value; }
        }
        /// <summary>
        /// Written even when 0, so a receiver sees an explicit zero count rather than a missing
        /// field.
        /// </summary>
        private uint _reset_times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reset_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint reset_times
        {
            get { return _reset_times; }
            set { _reset_times = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
