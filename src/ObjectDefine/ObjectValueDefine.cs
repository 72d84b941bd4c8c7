namespace ObjectDefine
{
	/// <summary>
	/// How a buff value applies (skill_magic_config data_3, FightBuffState.addType): 0 replaces a
	/// running buff of the same kind, 1 adds the value, 2 multiplies by 1 + value.
	/// </summary>
	public enum eValue_Type
	{
		change_cover,
		add,
		percent
	}

	/// <summary>
	/// FightTempData.damageType: 0 a hit (the attType BeAttack is given), 1 a heal.
	/// </summary>
	public enum eFightTemp_Type
	{
		fight,
		heath
	}
}
