/*
 * Enums that classify effects, triggers, targets, damage elements and buff kinds for game objects.
 */
namespace ObjectDefine
{
	public enum eEffect_Type
	{
		normal,
		/// <summary>
		/// Values are explicit, so clean is 102 and prop is 125 rather than 1 and 2.
		/// </summary>
		clean = 102,
		prop = 125
	}

	public enum eTrigger_Type
	{
		normal,
		attack,
		beAttack,
		time,
		hp
	}

	public enum eTarget_Type
	{
		/// <summary>
		/// The numbering starts at 1, so team is 2 and a zero value matches no member.
		/// </summary>
		enemy = 1,
		team
	}

	public enum eDamage_Prop
	{
		normal,
		physics,
		water,
		fire,
		wind
	}

	public enum eBuff_Type
	{
		none,
		hp,
		def,
		dodge,
		phy,
		water,
		fire,
		wind,
		dWater,
		dFire,
		dWind,
		crit,
		vampire,
		attackSpeed,
		fight,
		rebound,
		dizzy,
		iPhy,
		iWater,
		iFire,
		iWind,
		heath,
		loseFight
	}
}
