/*
 * Defines protocol-buffer message contracts for protobuf-net. Each class is a plain data holder
 * whose tagged properties map to numbered wire fields, with no logic beyond the extension hook.
 * The uint ids class_id and class_job_id recur under the same names in many messages, so a value
 * decoded from one message can be placed straight into another. Larger messages nest smaller ones
 * through read-only list properties or the optional obj_other member, so serialization walks from
 * the outer message down into each element. No state is shared between instances; each message
 * owns its own lists and extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    /// <summary>
    /// Eight required members describe one hero. Because IsRequired is set, protobuf-net writes
    /// each numeric member even when it holds 0, so a reader gets those tags every time.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_offline_pvp_object_hero")]
	public class pb_offline_pvp_object_hero : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// The string fields have no initializer, so they stay null until they are assigned or read
		/// from the wire.
		/// </summary>
		private string _hero_uuid;
		/// <summary>
		/// Every numeric member of this class is an unsigned uint, so a negative value cannot be
		/// stored or sent here.
		/// </summary>
		private uint _hero_base_id;
		private string _icon;
		private uint _star;
		private uint _level;
		private uint _level_trengthen;
		private uint _phase;
		private uint _fighting;
		/// <summary>
		/// Holds fields whose tags this class does not declare. It is created lazily by
		/// GetExtensionObject, so a message with no unknown fields carries no extra object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Tag 1 is this member's wire identity. The C# property name and the Name text can change
		/// without altering the encoded bytes, but the number must match the peer's schema.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string hero_uuid
		{
			get { return _hero_uuid; }
			set { _hero_uuid = value; }
		}
		/// <summary>
		/// TwosComplement writes the uint as a plain varint. For example, 1 fits in one byte, 300
		/// becomes the two bytes 0xAC 0x02, and values near uint.MaxValue take five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_base_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint hero_base_id
		{
			get { return _hero_base_id; }
			set { _hero_base_id = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint star
		{
			get { return _star; }
			set { _star = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level_trengthen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level_trengthen
		{
			get { return _level_trengthen; }
			set { _level_trengthen = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint phase
		{
			get { return _phase; }
			set { _phase = value; }
		}
		/// <summary>
		/// Like the other required uints, fighting is written even when it is 0, so a decoder
		/// cannot tell "unset" from "zero".
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"fighting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fighting
		{
			get { return _fighting; }
			set { _fighting = value; }
		}

		/// <summary>
		/// This is an explicit IExtensible implementation. protobuf-net calls it with
		/// createIfMissing true while reading, to store unrecognised fields, and again while
		/// writing, to replay them, so unknown data survives a read-then-write round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three repeated uint lists and no required members. An instance whose lists are all empty
	/// encodes to zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pvp_battle_obj_other_info")]
	public class pvp_battle_obj_other_info : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is read-only. protobuf-net fills it through the getter by adding elements, and
        /// because IsPacked is not set, each element is written with its own tag-1 header.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _obj_battle_hero_list = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name=@"obj_battle_hero_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> obj_battle_hero_list
        {
            get { return _obj_battle_hero_list; }
        }
        private readonly global::System.Collections.Generic.List<uint> _obj_buddy_hero_list = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Tag 2 keeps these values apart from obj_battle_hero_list on the wire, even though both
        /// lists hold the same element type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"obj_buddy_hero_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> obj_buddy_hero_list
        {
            get { return _obj_buddy_hero_list; }
        }
        private readonly global::System.Collections.Generic.List<uint> _obj_guild_skill_list = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Order within each list is kept: elements are written and read back in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"obj_guild_skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> obj_guild_skill_list
        {
            get { return _obj_guild_skill_list; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// This message has no members of its own. It serializes to zero bytes unless extension data
	/// has been captured into it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_all_area_query")]
	public class cs_zhoumu_all_area_query : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Four required members. class_id uses the same name and tag 1 as in cs_zhoumu_one_area_query
	/// and sc_zhoumu_one_area_update.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_zhoumu_area_info")]
	public class pb_zhoumu_area_info : global::ProtoBuf.IExtensible
	{
		
		private uint _class_id;
		private uint _protect_time_min;
		private string _zhoumu_name;
		private string _head_id;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_id
		{
			get { return _class_id; }
			set { _class_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"protect_time_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint protect_time_min
		{
			get { return _protect_time_min; }
			set { _protect_time_min = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"zhoumu_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string zhoumu_name
		{
			get { return _zhoumu_name; }
			set { _zhoumu_name = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"head_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string head_id
		{
			get { return _head_id; }
			set { _head_id = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a repeated list of pb_zhoumu_area_info. Each element is written as a length-prefixed
	/// sub-message under tag 1, and an empty list writes nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_all_area_update")]
	public class sc_zhoumu_all_area_update : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is initialised inline, so area_info is never null, even after decoding a
        /// message with no entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_zhoumu_area_info> _area_info = new global::System.Collections.Generic.List<pb_zhoumu_area_info>();
        [global::ProtoBuf.ProtoMember(1, Name=@"area_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_zhoumu_area_info> area_info
        {
            get { return _area_info; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Another memberless message; like cs_zhoumu_all_area_query, its body is empty on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_my_job_info_query")]
	public class cs_zhoumu_my_job_info_query : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The list members are declared before the scalars but carry tags 4 and 5. protobuf-net orders
	/// fields by tag number, not by source order, so moving declarations changes nothing on the
	/// wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_zhoumu_user_info")]
	public class pb_zhoumu_user_info : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private uint _occupy_start_time;
		/// <summary>
		/// A bool with DataFormat.Default is a varint of 0 or 1; because the member is required,
		/// false is still written.
		/// </summary>
		private bool _now_in_battle;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// hero_in_war elements are nested messages. The decoder appends one element for each tag-4
        /// occurrence, in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<hero_in_war> _def_array = new global::System.Collections.Generic.List<hero_in_war>();
        [global::ProtoBuf.ProtoMember(4, Name=@"def_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<hero_in_war> def_array
        {
            get { return _def_array; }
        }
        /// <summary>
        /// def_buddy_array uses the same element type as def_array; only tag 5 versus tag 4 tells
        /// the two apart.
        /// </summary>
        private readonly global::System.Collections.Generic.List<hero_in_war> _def_buddy_array = new global::System.Collections.Generic.List<hero_in_war>();
        [global::ProtoBuf.ProtoMember(5, Name=@"def_buddy_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<hero_in_war> def_buddy_array
        {
            get { return _def_buddy_array; }
        }
        /// <summary>
        /// Tag 1, even though it appears after tags 4 and 5 in the source.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"occupy_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint occupy_start_time
		{
			get { return _occupy_start_time; }
			set { _occupy_start_time = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"now_in_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool now_in_battle
		{
			get { return _now_in_battle; }
			set { _now_in_battle = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds the repeated pb_zhoumu_user_info entries. The list has no setter, so merging into an
	/// existing instance appends to what it already holds instead of replacing it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_my_job_info_update")]
	public class sc_zhoumu_my_job_info_update : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Elements are whole pb_zhoumu_user_info messages, so each one brings its own two inner
        /// hero lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_zhoumu_user_info> _self_job_list = new global::System.Collections.Generic.List<pb_zhoumu_user_info>();
        [global::ProtoBuf.ProtoMember(1, Name=@"self_job_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_zhoumu_user_info> self_job_list
        {
            get { return _self_job_list; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only the class_id selector. Because the member is required, the default 0 is still
	/// sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_one_area_query")]
	public class cs_zhoumu_one_area_query : global::ProtoBuf.IExtensible
	{
		
		private uint _class_id;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_id
		{
			get { return _class_id; }
			set { _class_id = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Eight required members per entry. The three bools are independent, and nothing in this class
	/// stops any combination of is_player, is_mine and is_in_battle.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_zhoumu_job_info")]
	public class pb_zhoumu_job_info : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		/// <summary>
		/// role_name and role_head are strings, each written as UTF-8 bytes behind a length prefix.
		/// </summary>
		private string _role_name;
		private string _role_head;
		private bool _is_player;
		private bool _is_mine;
		private bool _is_in_battle;
		private uint _protect_time;
		private uint _level;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string role_name
		{
			get { return _role_name; }
			set { _role_name = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"role_head", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string role_head
		{
			get { return _role_head; }
			set { _role_head = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"is_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_player
		{
			get { return _is_player; }
			set { _is_player = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"is_mine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_mine
		{
			get { return _is_mine; }
			set { _is_mine = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"is_in_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_in_battle
		{
			get { return _is_in_battle; }
			set { _is_in_battle = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"protect_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint protect_time
		{
			get { return _protect_time; }
			set { _protect_time = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs the class_id and battle_cd scalars with a repeated job_info list. The list is not
	/// required, so a message with no entries carries just the two scalars.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_one_area_update")]
	public class sc_zhoumu_one_area_update : global::ProtoBuf.IExtensible
	{
		
		private uint _class_id;
		private uint _battle_cd;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The field is declared above the properties but exposed as tag 3 further down; its inline
        /// initialiser keeps job_info non-null even when no entries arrived.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_zhoumu_job_info> _job_info = new global::System.Collections.Generic.List<pb_zhoumu_job_info>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_id
		{
			get { return _class_id; }
			set { _class_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"battle_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battle_cd
		{
			get { return _battle_cd; }
			set { _battle_cd = value; }
		}
        [global::ProtoBuf.ProtoMember(3, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_zhoumu_job_info> job_info
        {
            get { return _job_info; }
        }

		/// <summary>
		/// Same extension hook as the other classes. The shared Extensible helper takes the field
		/// by ref so it can assign the store the first time one is created.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a single required class_job_id, encoded as a varint under tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_one_job_query")]
	public class cs_zhoumu_one_job_query : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Five required uints per unit. This class applies no range check to pos or to any other
	/// member; any value that fits a uint is accepted.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_zhoumu_battle_unit_info")]
	public class pb_zhoumu_battle_unit_info : global::ProtoBuf.IExtensible
	{
		
		private uint _base_id;
		/// <summary>
		/// This member is named stars, not star as in pb_offline_pvp_object_hero; the two classes
		/// are separate contracts with their own names.
		/// </summary>
		private uint _stars;
		private uint _level;
		private uint _phase;
		private uint _pos;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"base_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint base_id
		{
			get { return _base_id; }
			set { _base_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint stars
		{
			get { return _stars; }
			set { _stars = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint phase
		{
			get { return _phase; }
			set { _phase = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three required scalars followed by a repeated list of pb_zhoumu_battle_unit_info under tag
	/// 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_one_job_update")]
	public class sc_zhoumu_one_job_update : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private bool _can_fight;
		private uint _occupy_start_time;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// One pb_zhoumu_battle_unit_info is added for each tag-4 occurrence read, so the list
        /// length equals the number of encoded units.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_zhoumu_battle_unit_info> _battle_info = new global::System.Collections.Generic.List<pb_zhoumu_battle_unit_info>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
		/// <summary>
		/// can_fight is required, so a false value is still written explicitly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"can_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool can_fight
		{
			get { return _can_fight; }
			set { _can_fight = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"occupy_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint occupy_start_time
		{
			get { return _occupy_start_time; }
			set { _occupy_start_time = value; }
		}
        [global::ProtoBuf.ProtoMember(4, Name=@"battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_zhoumu_battle_unit_info> battle_info
        {
            get { return _battle_info; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Sends a class_job_id plus a lineup of pb_hero_zhoumu entries. Each entry pairs a hero uuid
	/// string with a pos.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_occupy")]
	public class cs_zhoumu_occupy : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Declared before the class_job_id property but exposed as tag 2; tag numbers, not layout,
        /// define the wire form.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_hero_zhoumu> _atk_array = new global::System.Collections.Generic.List<pb_hero_zhoumu>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
        [global::ProtoBuf.ProtoMember(2, Name=@"atk_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_hero_zhoumu> atk_array
        {
            get { return _atk_array; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The smallest nested unit here: tag 1 is a length-prefixed UTF-8 string and tag 2 is a
	/// varint.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_hero_zhoumu")]
	public class pb_hero_zhoumu : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// No initializer, so uuid is null until set. Callers must assign it before the entry is
		/// added to a list.
		/// </summary>
		private string _uuid;
		private uint _pos;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three required uints, a repeated hero list and one nested message. obj_other is the only
	/// member that can be null after decoding.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_occupy_back")]
	public class sc_zhoumu_occupy_back : global::ProtoBuf.IExtensible
	{
		
		private uint _enter_flag;
		private uint _def_type;
		private uint _battle_id;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list starts empty; elements of type hero are appended as tag 4 is read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<hero> _atk_array = new global::System.Collections.Generic.List<hero>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"enter_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint enter_flag
		{
			get { return _enter_flag; }
			set { _enter_flag = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"def_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint def_type
		{
			get { return _def_type; }
			set { _def_type = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battle_id
		{
			get { return _battle_id; }
			set { _battle_id = value; }
		}
        [global::ProtoBuf.ProtoMember(4, Name=@"atk_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<hero> atk_array
        {
            get { return _atk_array; }
        }
		
		/// <summary>
		/// obj_other starts null. With IsRequired false and DefaultValue(null), a null value is
		/// left out of the encoded message, and a decoder leaves it null when tag 5 is absent.
		/// </summary>
		private pvp_battle_obj_other_info _obj_other = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"obj_other", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public pvp_battle_obj_other_info obj_other
		{
			get { return _obj_other; }
			set { _obj_other = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// success is a uint, not a bool, so values other than 0 and 1 encode without error. The class
	/// itself attaches no meaning to particular numbers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_battle_end")]
	public class cs_zhoumu_battle_end : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private uint _success;
		private uint _time_cost;
		/// <summary>
		/// battle_rpt is sent as a length-prefixed string, so its byte size, not a fixed width,
		/// sets the message length.
		/// </summary>
		private string _battle_rpt;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint success
		{
			get { return _success; }
			set { _success = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint time_cost
		{
			get { return _time_cost; }
			set { _time_cost = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"battle_rpt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string battle_rpt
		{
			get { return _battle_rpt; }
			set { _battle_rpt = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries class_job_id and success under the same tags 1 and 2 as cs_zhoumu_battle_end, and
	/// adds a repeated reward_info list under tag 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_battle_end_back")]
	public class sc_zhoumu_battle_end_back : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private uint _success;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is initialised inline and has no setter, so reward_info is an empty list rather
        /// than null when no rewards arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _reward_info = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint success
		{
			get { return _success; }
			set { _success = value; }
		}
        [global::ProtoBuf.ProtoMember(3, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> reward_info
        {
            get { return _reward_info; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only a required class_job_id, written even when it is 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_resign")]
	public class cs_zhoumu_resign : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A single required uint result under tag 1; as in the other messages, the class does not
	/// restrict its values.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_zhoumu_resign_back")]
	public class sc_zhoumu_resign_back : global::ProtoBuf.IExtensible
	{
		
		private uint _success;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint success
		{
			get { return _success; }
			set { _success = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Two lists of the same element type sit under tags 2 and 3. Only the tag keeps def_array and
	/// def_buddy_array apart, so swapping the numbers would swap the lists for the receiver.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_zhoumu_set_battle_array")]
	public class cs_zhoumu_set_battle_array : global::ProtoBuf.IExtensible
	{
		
		private uint _class_job_id;
		private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Elements are pb_hero_zhoumu entries, the same type used for atk_array in
        /// cs_zhoumu_occupy.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_hero_zhoumu> _def_array = new global::System.Collections.Generic.List<pb_hero_zhoumu>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"class_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint class_job_id
		{
			get { return _class_job_id; }
			set { _class_job_id = value; }
		}
        [global::ProtoBuf.ProtoMember(2, Name=@"def_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_hero_zhoumu> def_array
        {
            get { return _def_array; }
        }
        
        /// <summary>
        /// Declared after the def_array getter, unlike the other list fields here, but its
        /// placement has no effect on encoding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_hero_zhoumu> _def_buddy_array = new global::System.Collections.Generic.List<pb_hero_zhoumu>();
        [global::ProtoBuf.ProtoMember(3, Name=@"def_buddy_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_hero_zhoumu> def_buddy_array
        {
            get { return _def_buddy_array; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
