/*
 * Reply holding a required flag and a list of pb_elite_sweep_reward entries, each keyed by its
 * elite_id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_elite_sweep_reward")]
    public partial class sc_elite_sweep_reward : global::ProtoBuf.IExtensible
    {
        public sc_elite_sweep_reward() {}
        /// <summary>
        /// Required flag under tag 1; this class gives its values no meaning.
        /// </summary>
        private uint _flag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        /// <summary>
        /// Entries are appended in wire order during deserialization. Entries with the same
        /// elite_id are not merged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_elite_sweep_reward> _list = new global::System.Collections.Generic.List<pb_elite_sweep_reward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_elite_sweep_reward> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
