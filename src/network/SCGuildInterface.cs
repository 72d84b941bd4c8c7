/*
 * Declares protobuf-net message contracts for a guild technology list update, a tech skill upgrade
 * and its result, an impeach choice and its result, and a recruit speaker request and its result.
 * Each class only holds values: callers set properties, and the ProtoBuf serializer reads and
 * writes them by the tag numbers in their ProtoMember attributes. Those tags, not the C# names or
 * declaration order, fix the wire format. Renumbering a tag breaks compatibility with the peer.
 * Every class also implements IExtensible, so fields with tags it does not declare survive a read
 * followed by a re-write.
 */
namespace network
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name="sc_tech_info_query_update")]
	public class sc_tech_info_query_update : IExtensible
	{
		/// <summary>
		/// Required uint members use TwosComplement, which protobuf-net writes as a varint. A value
		/// below 128 takes one byte, and uint.MaxValue takes five. Because they are required, they
		/// are written even when zero.
		/// </summary>
		private uint _upd_type;
		private uint _guild_obj_id;
		private uint _my_obj_id;
		private uint _upgrade_time;
		/// <summary>
		/// Readonly and never null. The property has only a getter, so callers fill the list with
		/// Add, and the deserializer appends decoded pb_tech_skill entries to this same instance.
		/// An empty list writes no tag 5 entries.
		/// </summary>
		private readonly List<pb_tech_skill> _tech_list = new List<pb_tech_skill>();
		
		[ProtoMember(1, IsRequired=true, Name="upd_type", DataFormat=DataFormat.TwosComplement)]
		public uint upd_type
		{
			get { return _upd_type; }
			set { _upd_type = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="guild_obj_id", DataFormat=DataFormat.TwosComplement)]
		public uint guild_obj_id
		{
			get { return _guild_obj_id; }
			set { _guild_obj_id = value; }
		}
		
		[ProtoMember(3, IsRequired=true, Name="my_obj_id", DataFormat=DataFormat.TwosComplement)]
		public uint my_obj_id
		{
			get { return _my_obj_id; }
			set { _my_obj_id = value; }
		}
		
		[ProtoMember(4, IsRequired=true, Name="upgrade_time", DataFormat=DataFormat.TwosComplement)]
		public uint upgrade_time
		{
			get { return _upgrade_time; }
			set { _upgrade_time = value; }
		}
		
		[ProtoMember(5, Name="tech_list", DataFormat=DataFormat.Default)]
		public List<pb_tech_skill> tech_list
		{
			get { return _tech_list; }
		}
		
		/// <summary>
		/// Holds data for tags this contract does not declare. Extensible.GetExtensionObject
		/// creates it on a call with createIfMissing true; otherwise it can stay null. This lets
		/// unknown fields round-trip instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_tech_skill_upgrade")]
	public class cs_tech_skill_upgrade : IExtensible
	{
		private uint _skill_id;
		private uint _cost_type;
		
		[ProtoMember(1, IsRequired=true, Name="skill_id", DataFormat=DataFormat.TwosComplement)]
		public uint skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="cost_type", DataFormat=DataFormat.TwosComplement)]
		public uint cost_type
		{
			get { return _cost_type; }
			set { _cost_type = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_tech_skill_upgrade_back")]
	public class sc_tech_skill_upgrade_back : IExtensible
	{
		/// <summary>
		/// success is a plain uint rather than a bool, so whatever number arrives is kept
		/// unchanged. This class gives no meaning to particular values.
		/// </summary>
		private uint _success;
		/// <summary>
		/// msg is raw bytes, not a string, so the serializer does no text decoding. Turning it into
		/// readable text is left to the code that uses it.
		/// </summary>
		private byte[] _msg;
		
		[ProtoMember(1, IsRequired=true, Name="success", DataFormat=DataFormat.TwosComplement)]
		public uint success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="msg", DataFormat=DataFormat.Default)]
		public byte[] msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_guild_impeach_req")]
	public class cs_guild_impeach_req : IExtensible
	{
		/// <summary>
		/// select goes out as a varint uint under tag 1. This class puts no range on it.
		/// </summary>
		private uint _select;
		
		[ProtoMember(1, IsRequired=true, Name="select", DataFormat=DataFormat.TwosComplement)]
		public uint select
		{
			get { return _select; }
			set { _select = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_guild_impeach_reply")]
	public class sc_guild_impeach_reply : IExtensible
	{
		private uint _success;
		private byte[] _msg;
		
		[ProtoMember(1, IsRequired=true, Name="success", DataFormat=DataFormat.TwosComplement)]
		public uint success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="msg", DataFormat=DataFormat.Default)]
		public byte[] msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_guild_recruit_speaker_req")]
	public class cs_guild_recruit_speaker_req : IExtensible
	{
		
		/// <summary>
		/// The class declares no members, so an instance serializes to an empty payload unless
		/// extension data was preserved from an earlier read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_guild_recruit_speaker_reply")]
	public class sc_guild_recruit_speaker_reply : IExtensible
	{
		/// <summary>
		/// Same layout as the two other reply contracts in this file: a required uint success under
		/// tag 1 and required bytes msg under tag 2. A buffer written by one of these classes
		/// therefore parses as either of the others.
		/// </summary>
		private uint _success;
		private byte[] _msg;
		
		[ProtoMember(1, IsRequired=true, Name="success", DataFormat=DataFormat.TwosComplement)]
		public uint success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="msg", DataFormat=DataFormat.Default)]
		public byte[] msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
