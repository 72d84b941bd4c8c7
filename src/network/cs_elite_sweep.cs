/*
 * Defines a request that lists uint ids under tag 2. There is no tag 1 field, so peers must read
 * and write the ids at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_elite_sweep")]
    public partial class cs_elite_sweep : global::ProtoBuf.IExtensible
    {
        public cs_elite_sweep() {}
        
        /// <summary>
        /// Each id is a separate varint entry, not packed. Duplicates are kept, and an empty list
        /// yields a message with no fields.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _id_list = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(2, Name=@"id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> id_list
        {
            get { return _id_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
