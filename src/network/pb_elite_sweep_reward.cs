/*
 * Groups reward entries under one elite_id. sc_elite_sweep_reward sends a list of these, giving
 * each id its own reward list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_elite_sweep_reward")]
    public partial class pb_elite_sweep_reward : global::ProtoBuf.IExtensible
    {
        public pb_elite_sweep_reward() {}
        /// <summary>
        /// Required varint under tag 1; nothing here checks it against the ids sent in
        /// cs_elite_sweep.
        /// </summary>
        private uint _elite_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"elite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint elite_id
        {
            get { return _elite_id; }
            set { _elite_id = value; }
        }
        /// <summary>
        /// Rewards for this id under tag 2. An empty list is valid and writes nothing, so an entry
        /// may carry only its id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _info = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(2, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> info
        {
            get { return _info; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
