/*
 * Update message combining a list of pb_tuitu_times, a required elite_times count and a list of
 * pb_elite_reset_info. The two lists are independent repeated fields, so either can be empty while
 * elite_times is still written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_tuitu_times_update")]
    public partial class sc_tuitu_times_update : global::ProtoBuf.IExtensible
    {
        public sc_tuitu_times_update() {}
        
        /// <summary>
        /// Tag 1 entries are appended as read. The list is not keyed, so duplicate tuitu_id values
        /// stay as separate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_tuitu_times> _times_list = new global::System.Collections.Generic.List<pb_tuitu_times>();
        [global::ProtoBuf.ProtoMember(1, Name=@"times_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_tuitu_times> times_list
        {
            get { return _times_list; }
        }

        /// <summary>
        /// Required varint at tag 2, between the two lists. protobuf-net writes fields in tag
        /// order, so it follows every times_list entry on the wire.
        /// </summary>
        private uint _elite_times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"elite_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint elite_times
        {
            get { return _elite_times; }
            set { _elite_times = value; }
        }
        /// <summary>
        /// Tag 3 list of pb_elite_reset_info entries, appended during deserialization; duplicate
        /// class_id values are kept as separate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_elite_reset_info> _elite_reset_times = new global::System.Collections.Generic.List<pb_elite_reset_info>();
        [global::ProtoBuf.ProtoMember(3, Name=@"elite_reset_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_elite_reset_info> elite_reset_times
        {
            get { return _elite_reset_times; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
