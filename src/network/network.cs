/*
 * protobuf-net enum contracts for move types, skill codes and attribute types, each numbered from
 * 1.
 */
using ProtoBuf;

namespace network
{
	/// <summary>
	/// The ProtoContract and ProtoEnum names set the protobuf names, and each ProtoEnum Value
	/// equals its C# value, so MOVE is 1 in both.
	/// </summary>
	[ProtoContract(Name = "enum_move_type")]
	public enum enum_move_type
	{
		[ProtoEnum(Name = "MOVE", Value = 1)]
		MOVE = 1,
		[ProtoEnum(Name = "REPEL", Value = 2)]
		REPEL,
		[ProtoEnum(Name = "BLINK", Value = 3)]
		BLINK
	}

	[ProtoContract(Name = "enum_skill_code")]
	public enum enum_skill_code
	{
		[ProtoEnum(Name = "DOD", Value = 1)]
		DOD = 1,
		[ProtoEnum(Name = "CRIT", Value = 2)]
		CRIT,
		[ProtoEnum(Name = "NOT_SKILL", Value = 3)]
		NOT_SKILL,
		[ProtoEnum(Name = "NOT_NORMAL", Value = 4)]
		NOT_NORMAL,
		[ProtoEnum(Name = "NOT_ALL", Value = 5)]
		NOT_ALL,
		[ProtoEnum(Name = "NORMAL", Value = 6)]
		NORMAL,
		[ProtoEnum(Name = "THUMP", Value = 7)]
		THUMP
	}

	/// <summary>
	/// Uses the same explicit numbering from 1 as the enums above, from HP at 1 to MAX_HP at 4.
	/// </summary>
	[ProtoContract(Name = "enum_attr_type")]
	public enum enum_attr_type
	{
		[ProtoEnum(Name = "HP", Value = 1)]
		HP = 1,
		[ProtoEnum(Name = "SPEED", Value = 2)]
		SPEED,
		[ProtoEnum(Name = "ATT_SPEED", Value = 3)]
		ATT_SPEED,
		[ProtoEnum(Name = "MAX_HP", Value = 4)]
		MAX_HP
	}
}
