/*
 * Pairs a tuitu_id with a times count, both as required varints; sc_tuitu_times_update carries a
 * list of them.
 */
using System;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_tuitu_times")]
    public partial class pb_tuitu_times : global::ProtoBuf.IExtensible
    {
        public pb_tuitu_times() {}
        private uint _tuitu_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        /// <summary>
        /// Tag 2 and its format match cs_tuitu_sweep.times, so the two classes encode identically
        /// when both fields are equal.
        /// </summary>
        private uint _times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint times
        {
            get { return _times; }
            set { _times = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
