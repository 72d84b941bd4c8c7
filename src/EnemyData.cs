/*
 * Enemy kind of BaseObjectData whose DoFight, BeAttack and ClearData overrides pass their
 * arguments unchanged to the base class.
 */
using UnityEngine;


public class EnemyData : BaseObjectData
{
	public EnemyData()
	{

	}
	
	public override FightTempData DoFight(BaseObjectData targetData)
	{
		return base.DoFight(targetData);
	}
	
	public override int BeAttack(int damage, int attType, string extra = "", bool canDodge = true, BaseObjectData attacker = null, int hurtProp = 1)
	{
		return base.BeAttack(damage, attType, extra, canDodge, attacker, hurtProp);
	}
	
	public override void ClearData()
	{
		base.ClearData();
	}
}
