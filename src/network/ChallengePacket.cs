/*
 * Declares protobuf-net message contracts for the challenge feature. Each class is a plain data
 * holder whose public properties map to numbered protobuf fields, and the serializer, not any code
 * here, reads and writes them. Scalar fields are marked IsRequired, so they are written even when
 * zero; floats use 32-bit fixed encoding and unsigned integers use varints. List fields are
 * get-only readonly collections that the serializer fills in place. Messages nest each other, as
 * cs_challenge_end carries pb_challenge_monster_hp and pb_challenge_hero_hp entries, and every
 * class implements IExtensible through a lazily created extension object that keeps fields the
 * contract does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
	/// <summary>
	/// Five float stats, each written as a 4-byte fixed32 value with a one-byte key. Because every
	/// stat is required, a stat of 0 is still sent, so the declared fields always encode to 5 × (1
	/// + 4) = 25 bytes, plus any extension data.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="pb_challenge_strengthen")]
	[Serializable]
	public class pb_challenge_strengthen : IExtensible
	{
		private float _hp;
		private float _att;
		private float _arm;
		private float _ma;
		private float _md;
		/// <summary>
		/// Holds fields met while deserializing that no ProtoMember declares, so they are written
		/// back out on reserialization; it stays null until GetExtensionObject is asked to create
		/// it.
		/// </summary>
		private IExtension extensionObject;
		
		public pb_challenge_strengthen()
		{
		}
		
		/// <summary>
		/// Explicit interface member called by protobuf-net. Passing the field by ref lets
		/// Extensible create and store the extension object on the first request with
		/// createIfMissing true; otherwise it returns null while none exists.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Tag 1 with FixedSize gives the key byte (1 &lt;&lt; 3) | 5 = 0x0D, followed by the
		/// float's four little-endian bytes. Changing the tag number or data format breaks
		/// compatibility with data already encoded.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="hp", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float hp
		{
			get
			{
				return this._hp;
			}
			set
			{
				this._hp = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="att", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float att
		{
			get
			{
				return this._att;
			}
			set
			{
				this._att = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="arm", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float arm
		{
			get
			{
				return this._arm;
			}
			set
			{
				this._arm = value;
			}
		}
		
		[ProtoBuf.ProtoMember(4, IsRequired = true, Name="ma", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float ma
		{
			get
			{
				return this._ma;
			}
			set
			{
				this._ma = value;
			}
		}
		
		[ProtoBuf.ProtoMember(5, IsRequired = true, Name="md", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float md
		{
			get
			{
				return this._md;
			}
			set
			{
				this._md = value;
			}
		}
	}

	/// <summary>
	/// Three uint fields carried as varints. Since all are required, an all-zero message still
	/// encodes as three two-byte pairs: 0x08 0x00, 0x10 0x00, 0x18 0x00.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="cs_challenge_strengthen_choise")]
	[Serializable]
	public class cs_challenge_strengthen_choise : IExtensible
	{
		private uint _flag;
		private uint _strengthen_type;
		private uint _strengthen_flag;
		private IExtension extensionObject;
		
		public cs_challenge_strengthen_choise()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// TwosComplement on a uint is a plain varint: a value below 128 takes one byte, while 300
		/// becomes the two bytes 0xAC 0x02.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="strengthen_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint strengthen_type
		{
			get
			{
				return this._strengthen_type;
			}
			set
			{
				this._strengthen_type = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="strengthen_flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint strengthen_flag
		{
			get
			{
				return this._strengthen_flag;
			}
			set
			{
				this._strengthen_flag = value;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="cs_challenge_enter")]
	[Serializable]
	public class cs_challenge_enter : IExtensible
	{
		private uint _step_type;
		private IExtension extensionObject;
		/// <summary>
		/// Created once with the object and never reassigned, so callers add to pos_list rather
		/// than set it. protobuf-net finds a non-null list with no setter and appends decoded items
		/// into it.
		/// </summary>
		private readonly List<hero_in_war> _pos_list = new List<hero_in_war>();
		
		public cs_challenge_enter()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// step_type also appears in pb_challenge_monster_base_ratio, but there it sits at tag 2.
		/// Tags belong to each message, so sharing a field name does not mean sharing a wire
		/// position.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="step_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint step_type
		{
			get
			{
				return this._step_type;
			}
			set
			{
				this._step_type = value;
			}
		}
		
		/// <summary>
		/// Not required and not packed. Each element is written as its own length-prefixed field
		/// with key 0x12, so an empty list adds no bytes. Merging into an object that already holds
		/// items appends to them rather than replacing them.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name="pos_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<hero_in_war> pos_list
		{
			get
			{
				return this._pos_list;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="sc_challenge_enter_back")]
	[Serializable]
	public class sc_challenge_enter_back : IExtensible
	{
		private uint _dup_id;
		private IExtension extensionObject;
		
		public sc_challenge_enter_back()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Required, so a dup_id of 0 is still written as the two bytes 0x08 0x00 instead of being
		/// left out.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="dup_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint dup_id
		{
			get
			{
				return this._dup_id;
			}
			set
			{
				this._dup_id = value;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="cs_challenge_kill_monster")]
	[Serializable]
	public class cs_challenge_kill_monster : IExtensible
	{
		private string _hero_uuid;
		private uint _mon_base_id;
		private IExtension extensionObject;
		
		public cs_challenge_kill_monster()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// A tag-1 string is length-delimited UTF-8: key 0x0A, then a varint byte count, then the
		/// bytes. A 36-character ASCII value encodes as 0x0A 0x24 followed by 36 bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="hero_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string hero_uuid
		{
			get
			{
				return this._hero_uuid;
			}
			set
			{
				this._hero_uuid = value;
			}
		}
		
		/// <summary>
		/// Tag 2 varint, so its key byte is (2 &lt;&lt; 3) | 0 = 0x10.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="mon_base_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint mon_base_id
		{
			get
			{
				return this._mon_base_id;
			}
			set
			{
				this._mon_base_id = value;
			}
		}
	}

	/// <summary>
	/// Declares no fields, so a fresh instance serializes to an empty byte sequence. Anything a
	/// sender adds still lands in the extension object and is written back out.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="sc_challenge_kill_monster_back")]
	[Serializable]
	public class sc_challenge_kill_monster_back : IExtensible
	{
		private IExtension extensionObject;
		
		public sc_challenge_kill_monster_back()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Combines a required flag with two independent repeated lists, monster_hps at tag 2 and
	/// hero_hps at tag 3. Nothing here ties their lengths together, and either may be empty.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="cs_challenge_end")]
	[Serializable]
	public class cs_challenge_end : IExtensible
	{
		private uint _flag;
		private IExtension extensionObject;
		private readonly List<pb_challenge_monster_hp> _monster_hps = new List<pb_challenge_monster_hp>();
		private readonly List<pb_challenge_hero_hp> _hero_hps = new List<pb_challenge_hero_hp>();
		
		public cs_challenge_end()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}
		
		/// <summary>
		/// Each entry is written as key 0x12, a length, then its nested fields. An entry with id 5
		/// and hp 300 nests as 08 05 10 AC 02, which is five bytes, so the whole field is 12 05 08
		/// 05 10 AC 02.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name="monster_hps", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_challenge_monster_hp> monster_hps
		{
			get
			{
				return this._monster_hps;
			}
		}
		
		/// <summary>
		/// Tag 3 with length-delimited wire type gives each hero entry the key byte 0x1A.
		/// </summary>
		[ProtoBuf.ProtoMember(3, Name="hero_hps", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_challenge_hero_hp> hero_hps
		{
			get
			{
				return this._hero_hps;
			}
		}
	}

	/// <summary>
	/// Pairs an id with an hp as unsigned varints. This hp is a whole number, unlike the float hp
	/// of pb_challenge_strengthen, so values cannot move between the two without conversion.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="pb_challenge_monster_hp")]
	[Serializable]
	public class pb_challenge_monster_hp : IExtensible
	{
		private uint _id;
		private uint _hp;
		private IExtension extensionObject;
		
		public pb_challenge_monster_hp()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hp
		{
			get
			{
				return this._hp;
			}
			set
			{
				this._hp = value;
			}
		}
	}

	/// <summary>
	/// Like pb_challenge_monster_hp, but keyed by a string uuid. cs_challenge_end and
	/// cs_challenge_pass both reuse this type, so changing its tags affects both messages.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="pb_challenge_hero_hp")]
	[Serializable]
	public class pb_challenge_hero_hp : IExtensible
	{
		private string _uuid;
		private uint _hp;
		private IExtension extensionObject;
		
		public pb_challenge_hero_hp()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string uuid
		{
			get
			{
				return this._uuid;
			}
			set
			{
				this._uuid = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hp
		{
			get
			{
				return this._hp;
			}
			set
			{
				this._hp = value;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="cs_challenge_pass")]
	[Serializable]
	public class cs_challenge_pass : IExtensible
	{
		private uint _total_time;
		private IExtension extensionObject;
		private readonly List<pb_challenge_hero_hp> _hero_hps = new List<pb_challenge_hero_hp>();
		
		public cs_challenge_pass()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="total_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint total_time
		{
			get
			{
				return this._total_time;
			}
			set
			{
				this._total_time = value;
			}
		}
		
		/// <summary>
		/// Reuses pb_challenge_hero_hp at tag 2, whereas cs_challenge_end puts the same type at tag
		/// 3. The tag is fixed by the containing field, not by the element type.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name="hero_hps", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_challenge_hero_hp> hero_hps
		{
			get
			{
				return this._hero_hps;
			}
		}
	}

	/// <summary>
	/// Carries a flag, an award_star count and a repeated list of pb_reward_info. Both scalars are
	/// always written; the list is written only when it has entries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="sc_challenge_pass_back")]
	[Serializable]
	public class sc_challenge_pass_back : IExtensible
	{
		private uint _flag;
		private uint _award_star;
		private IExtension extensionObject;
		private readonly List<pb_reward_info> _award = new List<pb_reward_info>();
		
		public sc_challenge_pass_back()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="award_star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint award_star
		{
			get
			{
				return this._award_star;
			}
			set
			{
				this._award_star = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, Name="award", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_reward_info> award
		{
			get
			{
				return this._award;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="sc_challenge_reward_fixed")]
	[Serializable]
	public class sc_challenge_reward_fixed : IExtensible
	{
		private uint _total_star;
		private IExtension extensionObject;
		private readonly List<pb_reward_info> _info = new List<pb_reward_info>();
		
		public sc_challenge_reward_fixed()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="total_star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint total_star
		{
			get
			{
				return this._total_star;
			}
			set
			{
				this._total_star = value;
			}
		}
		
		/// <summary>
		/// info sits at tag 2 here but at tag 1 in sc_challenge_reward_egg, so the bytes of one
		/// message cannot be read field for field as the other.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name="info", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_reward_info> info
		{
			get
			{
				return this._info;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="sc_challenge_reward_egg")]
	[Serializable]
	public class sc_challenge_reward_egg : IExtensible
	{
		private IExtension extensionObject;
		private readonly List<pb_reward_info> _info = new List<pb_reward_info>();
		
		public sc_challenge_reward_egg()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// The only declared field is a repeated one at tag 1, so an empty info list makes the
		/// whole message zero bytes unless extension data is present.
		/// </summary>
		[ProtoBuf.ProtoMember(1, Name="info", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_reward_info> info
		{
			get
			{
				return this._info;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="cs_challenge_rank_query")]
	[Serializable]
	public class cs_challenge_rank_query : IExtensible
	{
		private uint _type;
		private uint _flag;
		private IExtension extensionObject;
		
		public cs_challenge_rank_query()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}
	}

	/// <summary>
	/// Uses the same type and flag tags, 1 and 2, as cs_challenge_rank_query and adds rank entries
	/// at tag 3. Those two leading values therefore have identical encodings in both messages.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="sc_challenge_rank_update")]
	[Serializable]
	public class sc_challenge_rank_update : IExtensible
	{
		private uint _type;
		private uint _flag;
		private IExtension extensionObject;
		private readonly List<pb_challenge_rank_info> _rank_info_list = new List<pb_challenge_rank_info>();
		
		public sc_challenge_rank_update()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}
		
		/// <summary>
		/// Each row is its own length-prefixed field with key 0x1A, so 50 rows mean 50 separate
		/// entries written in list order.
		/// </summary>
		[ProtoBuf.ProtoMember(3, Name="rank_info_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_challenge_rank_info> rank_info_list
		{
			get
			{
				return this._rank_info_list;
			}
		}
	}

	/// <summary>
	/// One ranking row with seven required fields. Every scalar is written even when it is zero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="pb_challenge_rank_info")]
	[Serializable]
	public class pb_challenge_rank_info : IExtensible
	{
		private uint _rank;
		private uint _rank_days;
		private string _player_uuid;
		/// <summary>
		/// Kept as raw bytes: a protobuf bytes field is written length-prefixed as-is, and this
		/// class performs no text decoding on it.
		/// </summary>
		private byte[] _player_name;
		private uint _player_level;
		private uint _record_star_max;
		private uint _record_star_max_challenge_id;
		private IExtension extensionObject;
		
		public pb_challenge_rank_info()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint rank
		{
			get
			{
				return this._rank;
			}
			set
			{
				this._rank = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="rank_days", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint rank_days
		{
			get
			{
				return this._rank_days;
			}
			set
			{
				this._rank_days = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="player_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string player_uuid
		{
			get
			{
				return this._player_uuid;
			}
			set
			{
				this._player_uuid = value;
			}
		}
		
		[ProtoBuf.ProtoMember(4, IsRequired = true, Name="player_name", DataFormat = ProtoBuf.DataFormat.Default)]
		public byte[] player_name
		{
			get
			{
				return this._player_name;
			}
			set
			{
				this._player_name = value;
			}
		}
		
		[ProtoBuf.ProtoMember(5, IsRequired = true, Name="player_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint player_level
		{
			get
			{
				return this._player_level;
			}
			set
			{
				this._player_level = value;
			}
		}
		
		[ProtoBuf.ProtoMember(6, IsRequired = true, Name="record_star_max", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint record_star_max
		{
			get
			{
				return this._record_star_max;
			}
			set
			{
				this._record_star_max = value;
			}
		}
		
		/// <summary>
		/// Tag 7 varint, so its key byte is (7 &lt;&lt; 3) | 0 = 0x38.
		/// </summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true, Name="record_star_max_challenge_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint record_star_max_challenge_id
		{
			get
			{
				return this._record_star_max_challenge_id;
			}
			set
			{
				this._record_star_max_challenge_id = value;
			}
		}
	}

	/// <summary>
	/// Holds two nested hero messages, base_min and base_max, plus a list of ratio entries. Both
	/// hero fields are marked IsRequired, unlike friend_hero in sc_challenge_invite_friend_back,
	/// which may be left out.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="sc_challenge_monster_base")]
	[Serializable]
	public class sc_challenge_monster_base : IExtensible
	{
		private hero _base_min;
		private hero _base_max;
		private IExtension extensionObject;
		private readonly List<pb_challenge_monster_base_ratio> _ratio = new List<pb_challenge_monster_base_ratio>();
		
		public sc_challenge_monster_base()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="base_min", DataFormat = ProtoBuf.DataFormat.Default)]
		public hero base_min
		{
			get
			{
				return this._base_min;
			}
			set
			{
				this._base_min = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="base_max", DataFormat = ProtoBuf.DataFormat.Default)]
		public hero base_max
		{
			get
			{
				return this._base_max;
			}
			set
			{
				this._base_max = value;
			}
		}

		/// <summary>
		/// Each pb_challenge_monster_base_ratio entry pairs a challenge_id and a step_type with a
		/// float ratio, and the list may hold any number of them, including none.
		/// </summary>
		[ProtoBuf.ProtoMember(3, Name="ratio", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_challenge_monster_base_ratio> ratio
		{
			get
			{
				return this._ratio;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="pb_challenge_monster_base_ratio")]
	[Serializable]
	public class pb_challenge_monster_base_ratio : IExtensible
	{
		private uint _challenge_id;
		private uint _step_type;
		private float _ratio;
		private IExtension extensionObject;
		
		public pb_challenge_monster_base_ratio()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="challenge_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint challenge_id
		{
			get
			{
				return this._challenge_id;
			}
			set
			{
				this._challenge_id = value;
			}
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="step_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint step_type
		{
			get
			{
				return this._step_type;
			}
			set
			{
				this._step_type = value;
			}
		}
		
		/// <summary>
		/// A 4-byte fixed32 float at tag 3 with key 0x1D, so a ratio of 1.5 costs five bytes on the
		/// wire, the same as any other value.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="ratio", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float ratio
		{
			get
			{
				return this._ratio;
			}
			set
			{
				this._ratio = value;
			}
		}
	}

	/// <summary>
	/// Same one-field layout as cs_challenge_hero_dead and cs_challenge_invite_friend: a required
	/// string at tag 1. The three encode identically, so only the message type the caller chooses
	/// tells them apart.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="cs_challenge_switch_hero")]
	[Serializable]
	public class cs_challenge_switch_hero : IExtensible
	{
		private string _hero_uuid;
		private IExtension extensionObject;
		
		public cs_challenge_switch_hero()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="hero_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string hero_uuid
		{
			get
			{
				return this._hero_uuid;
			}
			set
			{
				this._hero_uuid = value;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="cs_challenge_hero_dead")]
	[Serializable]
	public class cs_challenge_hero_dead : IExtensible
	{
		private string _hero_uuid;
		private IExtension extensionObject;
		
		public cs_challenge_hero_dead()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="hero_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string hero_uuid
		{
			get
			{
				return this._hero_uuid;
			}
			set
			{
				this._hero_uuid = value;
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name="cs_challenge_invite_friend")]
	[Serializable]
	public class cs_challenge_invite_friend : IExtensible
	{
		private string _player_uuid;
		private IExtension extensionObject;
		
		public cs_challenge_invite_friend()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="player_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string player_uuid
		{
			get
			{
				return this._player_uuid;
			}
			set
			{
				this._player_uuid = value;
			}
		}
	}

	/// <summary>
	/// The result varint is always written; the hero travels alongside it only when set.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="sc_challenge_invite_friend_back")]
	[Serializable]
	public class sc_challenge_invite_friend_back : IExtensible
	{
		private uint _result;
		private hero _friend_hero;
		private IExtension extensionObject;
		
		public sc_challenge_invite_friend_back()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		/// <summary>
		/// Optional: IsRequired false with DefaultValue(null) lets protobuf-net skip the field when
		/// friend_hero is null. After decoding a message without tag 2, the property stays null, so
		/// code reading it has to allow for that.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="friend_hero", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public hero friend_hero
		{
			get
			{
				return this._friend_hero;
			}
			set
			{
				this._friend_hero = value;
			}
		}
	}
	
	/// <summary>
	/// Ten required fields describing a player and one hero. player_uuid, player_name and hero_icon
	/// are length-delimited, and the other seven are varints.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="pb_challenge_friend_info")]
	[Serializable]
	public class pb_challenge_friend_info : IExtensible
	{
		private string _player_uuid;
		private byte[] _player_name;
		private uint _player_level;
		private uint _offline_pvp_rank;
		private uint _hero_base_id;
		private string _hero_icon;
		private uint _hero_star;
		private uint _hero_level;
		private uint _hero_level_trengthen;
		private uint _hero_phase;
		private IExtension extensionObject;
		
		public pb_challenge_friend_info()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="player_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string player_uuid
		{
			get
			{
				return this._player_uuid;
			}
			set
			{
				this._player_uuid = value;
			}
		}
		
		/// <summary>
		/// Raw bytes as in pb_challenge_rank_info, but at tag 2 instead of tag 4, so the two name
		/// fields share a meaning by name only.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="player_name", DataFormat = ProtoBuf.DataFormat.Default)]
		public byte[] player_name
		{
			get
			{
				return this._player_name;
			}
			set
			{
				this._player_name = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="player_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint player_level
		{
			get
			{
				return this._player_level;
			}
			set
			{
				this._player_level = value;
			}
		}
		
		[ProtoBuf.ProtoMember(4, IsRequired = true, Name="offline_pvp_rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint offline_pvp_rank
		{
			get
			{
				return this._offline_pvp_rank;
			}
			set
			{
				this._offline_pvp_rank = value;
			}
		}
		
		[ProtoBuf.ProtoMember(5, IsRequired = true, Name="hero_base_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hero_base_id
		{
			get
			{
				return this._hero_base_id;
			}
			set
			{
				this._hero_base_id = value;
			}
		}
		
		[ProtoBuf.ProtoMember(6, IsRequired = true, Name="hero_icon", DataFormat = ProtoBuf.DataFormat.Default)]
		public string hero_icon
		{
			get
			{
				return this._hero_icon;
			}
			set
			{
				this._hero_icon = value;
			}
		}
		
		[ProtoBuf.ProtoMember(7, IsRequired = true, Name="hero_star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hero_star
		{
			get
			{
				return this._hero_star;
			}
			set
			{
				this._hero_star = value;
			}
		}
		
		[ProtoBuf.ProtoMember(8, IsRequired = true, Name="hero_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hero_level
		{
			get
			{
				return this._hero_level;
			}
			set
			{
				this._hero_level = value;
			}
		}
		
		[ProtoBuf.ProtoMember(9, IsRequired = true, Name="hero_level_trengthen", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hero_level_trengthen
		{
			get
			{
				return this._hero_level_trengthen;
			}
			set
			{
				this._hero_level_trengthen = value;
			}
		}
		
		/// <summary>
		/// Tag 10 varint gives the key (10 &lt;&lt; 3) | 0 = 80, still one byte because it is below
		/// 128. A field numbered 16 or higher would need a two-byte key.
		/// </summary>
		[ProtoBuf.ProtoMember(10, IsRequired = true, Name="hero_phase", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint hero_phase
		{
			get
			{
				return this._hero_phase;
			}
			set
			{
				this._hero_phase = value;
			}
		}
	}

	[global::ProtoBuf.ProtoContract(Name="sc_challenge_archive")]
	[Serializable]
	public class sc_challenge_archive : IExtensible
	{
		private IExtension extensionObject;
		private readonly List<pb_challenge_archive> _list = new List<pb_challenge_archive>();
		
		public sc_challenge_archive()
		{
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
		    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// The only declared field, repeated at tag 1. An empty list encodes to zero bytes, and a
		/// decoded message fills the existing readonly list.
		/// </summary>
		[ProtoBuf.ProtoMember(1, Name="list", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<pb_challenge_archive> list
		{
			get
			{
				return this._list;
			}
		}
	}
}
