/*
 * Defines a two-field request with tuitu_id and times as required varints. Its tags and types
 * match pb_tuitu_times, so the same bytes decode into either class.
 */
using System;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_tuitu_sweep")]
    public partial class cs_tuitu_sweep : global::ProtoBuf.IExtensible
    {
        public cs_tuitu_sweep() {}
        private uint _tuitu_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuitu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tuitu_id
        {
            get { return _tuitu_id; }
            set { _tuitu_id = value; }
        }
        /// <summary>
        /// times is unsigned, so a negative count cannot be sent. A 0 is still written because the
        /// field is required.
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
