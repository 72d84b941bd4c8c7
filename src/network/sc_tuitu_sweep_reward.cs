/*
 * Reply holding only a list of pb_tuitu_sweep_reward under tag 1. With no entries, the message
 * encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_tuitu_sweep_reward")]
    public partial class sc_tuitu_sweep_reward : global::ProtoBuf.IExtensible
    {
        public sc_tuitu_sweep_reward() {}
        
        /// <summary>
        /// Entries are appended in wire order. Because pb_tuitu_sweep_reward has no id, order is
        /// the only thing that tells the entries apart.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_tuitu_sweep_reward> _list = new global::System.Collections.Generic.List<pb_tuitu_sweep_reward>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_tuitu_sweep_reward> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
