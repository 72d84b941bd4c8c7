/*
 * Wraps a single list of reward entries under tag 1 with no other fields; sc_tuitu_sweep_reward
 * sends a list of these.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_tuitu_sweep_reward")]
    public partial class pb_tuitu_sweep_reward : global::ProtoBuf.IExtensible
    {
        public pb_tuitu_sweep_reward() {}
        
        /// <summary>
        /// No id sits beside the rewards, so only an entry's position in the outer list identifies
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _info = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> info
        {
            get { return _info; }
        }

        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
