/*
 * Declares protobuf-net message contracts for hero operations: strengthening a hero with other
 * heroes, adding runes, upgrading job, upgrading star, upgrading a skill, and reporting skill
 * points with their timing. Types named as requests carry hero identifiers as strings and counts
 * or ids as uints. Types named as results pair a required uint result and byte[] err_msg with
 * before/after values and optional extras. Required members are always written; optional members
 * carry a DefaultValue and are omitted when they equal it. On read, an absent optional member
 * keeps its initial value. Lists are readonly and filled in place, and every class preserves
 * unknown tags through IExtensible.
 */
namespace network
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name="cs_hero_strengthen")]
	public class cs_hero_strengthen : IExtensible
	{
		/// <summary>
		/// uuid_main is a required string under tag 1, written as length-prefixed UTF-8 bytes,
		/// which is protobuf's string encoding.
		/// </summary>
		private string _uuid_main;
		/// <summary>
		/// uuid_sub is a repeated string under tag 2. Each element becomes its own tag 2 entry, so
		/// order is kept and duplicates are not removed. An empty list writes nothing for tag 2.
		/// The list is never null, and a read appends to it.
		/// </summary>
		private readonly List<string> _uuid_sub = new List<string>();
		
		[ProtoMember(1, IsRequired=true, Name="uuid_main", DataFormat=DataFormat.Default)]
		public string uuid_main
		{
			get { return _uuid_main; }
			set { _uuid_main = value; }
		}
		
		[ProtoMember(2, Name="uuid_sub", DataFormat=DataFormat.Default)]
		public List<string> uuid_sub
		{
			get { return _uuid_sub; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_hero_strengthen_result")]
	public class sc_hero_strengthen_result : IExtensible
	{
		/// <summary>
		/// result is tag 1, but err_msg, declared next, is tag 20. Only tag numbers reach the wire,
		/// so reordering declarations is harmless, while renumbering breaks compatibility.
		/// </summary>
		private uint _result;
		private byte[] _err_msg;
		private string _uuid_main;
		/// <summary>
		/// hp and att come as old/new uint pairs under tags 3 to 6. All four are required, so a
		/// zero value is still written.
		/// </summary>
		private uint _hp_old;
		private uint _hp_new;
		private uint _att_old;
		private uint _att_new;
		/// <summary>
		/// arm_old and arm_new are floats marked FixedSize, so each is written as a 4-byte IEEE
		/// value rather than a varint. The same holds for success_rate_append and the att_speed
		/// pair.
		/// </summary>
		private float _arm_old;
		private float _arm_new;
		/// <summary>
		/// hero_lv2_old and hero_lv2_new (tags 9 and 10) and hero_exp2 (tag 12) are required varint
		/// uints, so they are sent even when they are zero.
		/// </summary>
		private uint _hero_lv2_old;
		private uint _hero_lv2_new;
		private float _success_rate_append;
		private uint _hero_exp2;
		/// <summary>
		/// enchant_flag and equip_flag (tags 13 and 14) are optional with a default of false. A
		/// false value is not written, and a reader that sees no tag gets false, so only true ever
		/// appears on the wire.
		/// </summary>
		private bool _enchant_flag;
		private bool _equip_flag;
		/// <summary>
		/// att_speed_old and att_speed_new are optional floats with a default of 0. A zero is left
		/// off and reads back as 0, so a sent 0 cannot be told apart from an unsent value.
		/// </summary>
		private float _att_speed_old;
		private float _att_speed_new;
		/// <summary>
		/// Repeated uint lists under tags 17 and 18. No packing is requested, so each element is
		/// written as its own varint entry. Both lists start empty and are appended to on read.
		/// </summary>
		private readonly List<uint> _increase_skills = new List<uint>();
		private readonly List<uint> _next_level_increase_skills = new List<uint>();
		
		[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(20, IsRequired=true, Name="err_msg", DataFormat=DataFormat.Default)]
		public byte[] err_msg
		{
			get { return _err_msg; }
			set { _err_msg = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="uuid_main", DataFormat=DataFormat.Default)]
		public string uuid_main
		{
			get { return _uuid_main; }
			set { _uuid_main = value; }
		}
		
		[ProtoMember(3, IsRequired=true, Name="hp_old", DataFormat=DataFormat.TwosComplement)]
		public uint hp_old
		{
			get { return _hp_old; }
			set { _hp_old = value; }
		}
		
		[ProtoMember(4, IsRequired=true, Name="hp_new", DataFormat=DataFormat.TwosComplement)]
		public uint hp_new
		{
			get { return _hp_new; }
			set { _hp_new = value; }
		}
		
		[ProtoMember(5, IsRequired=true, Name="att_old", DataFormat=DataFormat.TwosComplement)]
		public uint att_old
		{
			get { return _att_old; }
			set { _att_old = value; }
		}
		
		[ProtoMember(6, IsRequired=true, Name="att_new", DataFormat=DataFormat.TwosComplement)]
		public uint att_new
		{
			get { return _att_new; }
			set { _att_new = value; }
		}
		
		[ProtoMember(7, IsRequired=true, Name="arm_old", DataFormat=DataFormat.FixedSize)]
		public float arm_old
		{
			get { return _arm_old; }
			set { _arm_old = value; }
		}
		
		[ProtoMember(8, IsRequired=true, Name="arm_new", DataFormat=DataFormat.FixedSize)]
		public float arm_new
		{
			get { return _arm_new; }
			set { _arm_new = value; }
		}
		
		[ProtoMember(9, IsRequired=true, Name="hero_lv2_old", DataFormat=DataFormat.TwosComplement)]
		public uint hero_lv2_old
		{
			get { return _hero_lv2_old; }
			set { _hero_lv2_old = value; }
		}
		
		[ProtoMember(10, IsRequired=true, Name="hero_lv2_new", DataFormat=DataFormat.TwosComplement)]
		public uint hero_lv2_new
		{
			get { return _hero_lv2_new; }
			set { _hero_lv2_new = value; }
		}
		
		[ProtoMember(11, IsRequired=true, Name="success_rate_append", DataFormat=DataFormat.FixedSize)]
		public float success_rate_append
		{
			get { return _success_rate_append; }
			set { _success_rate_append = value; }
		}
		
		[ProtoMember(12, IsRequired=true, Name="hero_exp2", DataFormat=DataFormat.TwosComplement)]
		public uint hero_exp2
		{
			get { return _hero_exp2; }
			set { _hero_exp2 = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(13, IsRequired = false, Name="enchant_flag", DataFormat = DataFormat.Default)]
		public bool enchant_flag
		{
			get { return _enchant_flag; }
			set { _enchant_flag = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(14, IsRequired = false, Name="equip_flag", DataFormat = DataFormat.Default)]
		public bool equip_flag
		{
			get { return _equip_flag; }
			set { _equip_flag = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(float))]
		[ProtoMember(15, IsRequired = false, Name="att_speed_old", DataFormat = DataFormat.FixedSize)]
		public float att_speed_old
		{
			get { return _att_speed_old; }
			set { _att_speed_old = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(float))]
		[ProtoMember(16, IsRequired = false, Name="att_speed_new", DataFormat = DataFormat.FixedSize)]
		public float att_speed_new
		{
			get { return _att_speed_new; }
			set { _att_speed_new = value; }
		}
		
		[ProtoMember(17, Name="increase_skills", DataFormat=DataFormat.TwosComplement)]
		public List<uint> increase_skills
		{
			get { return _increase_skills; }
		}
		
		[ProtoMember(18, Name="next_level_increase_skills", DataFormat=DataFormat.TwosComplement)]
		public List<uint> next_level_increase_skills
		{
			get { return _next_level_increase_skills; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_hero_add_rune")]
	public class cs_hero_add_rune : IExtensible
	{
		private string _hero_uuid;
		/// <summary>
		/// is_one_key is a required bool, written even when false, next to a required rune_id. The
		/// class does not tie the two together, so rune_id is sent whatever is_one_key holds.
		/// </summary>
		private bool _is_one_key;
		private uint _rune_id;
		
		[ProtoMember(1, IsRequired=true, Name="hero_uuid", DataFormat=DataFormat.Default)]
		public string hero_uuid
		{
			get { return _hero_uuid; }
			set { _hero_uuid = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="is_one_key", DataFormat=DataFormat.Default)]
		public bool is_one_key
		{
			get { return _is_one_key; }
			set { _is_one_key = value; }
		}
		
		[ProtoMember(3, IsRequired=true, Name="rune_id", DataFormat=DataFormat.TwosComplement)]
		public uint rune_id
		{
			get { return _rune_id; }
			set { _rune_id = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_hero_add_rune_back")]
	public class sc_hero_add_rune_back : IExtensible
	{
		private uint _result;
		private byte[] _err_msg;
		/// <summary>
		/// add_pos_list is a repeated uint under tag 3. An empty list writes no tag 3 entries, and
		/// a read appends to this instance.
		/// </summary>
		private readonly List<uint> _add_pos_list = new List<uint>();
		/// <summary>
		/// attribute_change holds a nested hero_attribute_change message under tag 4. It is
		/// optional and is left off when it equals the DefaultValue, which is the type's default.
		/// </summary>
		private hero_attribute_change _attribute_change;
		
		[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="err_msg", DataFormat=DataFormat.Default)]
		public byte[] err_msg
		{
			get { return _err_msg; }
			set { _err_msg = value; }
		}
		
		[ProtoMember(3, Name="add_pos_list", DataFormat=DataFormat.TwosComplement)]
		public List<uint> add_pos_list
		{
			get { return _add_pos_list; }
		}
		
		[System.ComponentModel.DefaultValue(default(hero_attribute_change))]
		[ProtoMember(4, IsRequired = false, Name="attribute_change", DataFormat = DataFormat.Default)]
		public hero_attribute_change attribute_change
		{
			get { return _attribute_change; }
			set { _attribute_change = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_hero_upgrade_job_request")]
	public class cs_hero_upgrade_job_request : IExtensible
	{
		/// <summary>
		/// is_diamond is a required bool, so both true and false are sent. uuid_main under tag 2 is
		/// also required.
		/// </summary>
		private bool _is_diamond;
		private string _uuid_main;
		
		[ProtoMember(1, IsRequired=true, Name="is_diamond", DataFormat=DataFormat.Default)]
		public bool is_diamond
		{
			get { return _is_diamond; }
			set { _is_diamond = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="uuid_main", DataFormat=DataFormat.Default)]
		public string uuid_main
		{
			get { return _uuid_main; }
			set { _uuid_main = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_hero_upgrade_job_reply")]
	public class sc_hero_upgrade_job_reply : IExtensible
	{
		private uint _result;
		private byte[] _err_msg;
		/// <summary>
		/// Same optional nested hero_attribute_change as in sc_hero_add_rune_back, but here under
		/// tag 3, followed by the two optional flags under tags 4 and 5.
		/// </summary>
		private hero_attribute_change _attribute_change;
		private bool _enchant_flag;
		private bool _equip_flag;
		
		[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="err_msg", DataFormat=DataFormat.Default)]
		public byte[] err_msg
		{
			get { return _err_msg; }
			set { _err_msg = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(hero_attribute_change))]
		[ProtoMember(3, IsRequired = false, Name="attribute_change", DataFormat = DataFormat.Default)]
		public hero_attribute_change attribute_change
		{
			get { return _attribute_change; }
			set { _attribute_change = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(4, IsRequired = false, Name="enchant_flag", DataFormat = DataFormat.Default)]
		public bool enchant_flag
		{
			get { return _enchant_flag; }
			set { _enchant_flag = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(5, IsRequired = false, Name="equip_flag", DataFormat = DataFormat.Default)]
		public bool equip_flag
		{
			get { return _equip_flag; }
			set { _equip_flag = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_hero_upgrade_star_request")]
	public class cs_hero_upgrade_star_request : IExtensible
	{
		private string _hero_1_uuid;
		/// <summary>
		/// hero_2_uuid starts equal to its DefaultValue. So a value that was never set is omitted
		/// on write, and a message without tag 2 reads back the same value. hero_1_uuid has no
		/// initializer and stays null until set.
		/// </summary>
		private string _hero_2_uuid = "";
		
		[ProtoMember(1, IsRequired=true, Name="hero_1_uuid", DataFormat=DataFormat.Default)]
		public string hero_1_uuid
		{
			get { return _hero_1_uuid; }
			set { _hero_1_uuid = value; }
		}
		
		[System.ComponentModel.DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name="hero_2_uuid", DataFormat = DataFormat.Default)]
		public string hero_2_uuid
		{
			get { return _hero_2_uuid; }
			set { _hero_2_uuid = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_hero_upgrade_star_reply")]
	public class sc_hero_upgrade_star_reply : IExtensible
	{
		private uint _result;
		private byte[] _err_msg;
		/// <summary>
		/// new_hero_uuid is required. hero_base_id and hero_star (tags 6 and 7) are optional uints
		/// with a default of 0, so zero is not written and reads back as 0. hero_color under tag 8
		/// is required and always written, even though it comes after those optional tags.
		/// </summary>
		private string _new_hero_uuid;
		private bool _enchant_flag;
		private bool _equip_flag;
		private uint _hero_base_id;
		private uint _hero_star;
		private uint _hero_color;
		/// <summary>
		/// Optional nested hero_attribute_change under tag 9, omitted when it equals the type's
		/// default.
		/// </summary>
		private hero_attribute_change _attribute_change;
		
		[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="err_msg", DataFormat=DataFormat.Default)]
		public byte[] err_msg
		{
			get { return _err_msg; }
			set { _err_msg = value; }
		}
		
		[ProtoMember(3, IsRequired=true, Name="new_hero_uuid", DataFormat=DataFormat.Default)]
		public string new_hero_uuid
		{
			get { return _new_hero_uuid; }
			set { _new_hero_uuid = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(4, IsRequired = false, Name="enchant_flag", DataFormat = DataFormat.Default)]
		public bool enchant_flag
		{
			get { return _enchant_flag; }
			set { _enchant_flag = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(5, IsRequired = false, Name="equip_flag", DataFormat = DataFormat.Default)]
		public bool equip_flag
		{
			get { return _equip_flag; }
			set { _equip_flag = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(6, IsRequired = false, Name="hero_base_id", DataFormat = DataFormat.TwosComplement)]
		public uint hero_base_id
		{
			get { return _hero_base_id; }
			set { _hero_base_id = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(7, IsRequired = false, Name="hero_star", DataFormat = DataFormat.TwosComplement)]
		public uint hero_star
		{
			get { return _hero_star; }
			set { _hero_star = value; }
		}
		
		[ProtoMember(8, IsRequired=true, Name="hero_color", DataFormat=DataFormat.TwosComplement)]
		public uint hero_color
		{
			get { return _hero_color; }
			set { _hero_color = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(hero_attribute_change))]
		[ProtoMember(9, IsRequired = false, Name="attribute_change", DataFormat = DataFormat.Default)]
		public hero_attribute_change attribute_change
		{
			get { return _attribute_change; }
			set { _attribute_change = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="cs_hero_skill_upgrade_request")]
	public class cs_hero_skill_upgrade_request : IExtensible
	{
		/// <summary>
		/// hero_id is a required string and skill_id a required uint. Both are written even when
		/// empty or zero.
		/// </summary>
		private string _hero_id;
		private uint _skill_id;
		/// <summary>
		/// upgrade_num is a required uint. The class sets no lower or upper limit, so 0 or a very
		/// large count is sent unchanged.
		/// </summary>
		private uint _upgrade_num;
		/// <summary>
		/// request_mark is optional bytes whose DefaultValue is null. A null array is not written,
		/// so a request without a mark carries only tags 1 to 3.
		/// </summary>
		private byte[] _request_mark;
		
		[ProtoMember(1, IsRequired=true, Name="hero_id", DataFormat=DataFormat.Default)]
		public string hero_id
		{
			get { return _hero_id; }
			set { _hero_id = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="skill_id", DataFormat=DataFormat.TwosComplement)]
		public uint skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		
		[ProtoMember(3, IsRequired=true, Name="upgrade_num", DataFormat=DataFormat.TwosComplement)]
		public uint upgrade_num
		{
			get { return _upgrade_num; }
			set { _upgrade_num = value; }
		}
		
		[System.ComponentModel.DefaultValue(default(byte[]))]
		[ProtoMember(4, IsRequired = false, Name="request_mark", DataFormat = DataFormat.Default)]
		public byte[] request_mark
		{
			get { return _request_mark; }
			set { _request_mark = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_hero_skill_point")]
	public class sc_hero_skill_point : IExtensible
	{
		/// <summary>
		/// skill_point is a 4-byte fixed float under tag 1. This class and
		/// sc_update_hero_skill_point have the same layout, so bytes written by one parse as the
		/// other. Only the contract the reader picks tells them apart.
		/// </summary>
		private float _skill_point;
		
		[ProtoMember(1, IsRequired=true, Name="skill_point", DataFormat=DataFormat.FixedSize)]
		public float skill_point
		{
			get { return _skill_point; }
			set { _skill_point = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_update_hero_skill_point")]
	public class sc_update_hero_skill_point : IExtensible
	{
		private float _skill_point;
		
		[ProtoMember(1, IsRequired=true, Name="skill_point", DataFormat=DataFormat.FixedSize)]
		public float skill_point
		{
			get { return _skill_point; }
			set { _skill_point = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="sc_hero_skill_point_control_info")]
	public class sc_hero_skill_point_control_info : IExtensible
	{
		/// <summary>
		/// All three members are required and always written. is_countdown is sent even when false.
		/// </summary>
		private bool _is_countdown;
		/// <summary>
		/// nearest_balance_time and max_skill_point are varint uints. A value below 128 takes one
		/// byte; values near uint.MaxValue take five.
		/// </summary>
		private uint _nearest_balance_time;
		private uint _max_skill_point;
		
		[ProtoMember(1, IsRequired=true, Name="is_countdown", DataFormat=DataFormat.Default)]
		public bool is_countdown
		{
			get { return _is_countdown; }
			set { _is_countdown = value; }
		}
		
		[ProtoMember(2, IsRequired=true, Name="nearest_balance_time", DataFormat=DataFormat.TwosComplement)]
		public uint nearest_balance_time
		{
			get { return _nearest_balance_time; }
			set { _nearest_balance_time = value; }
		}
		
		[ProtoMember(3, IsRequired=true, Name="max_skill_point", DataFormat=DataFormat.TwosComplement)]
		public uint max_skill_point
		{
			get { return _max_skill_point; }
			set { _max_skill_point = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
