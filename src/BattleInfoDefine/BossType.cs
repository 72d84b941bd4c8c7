/*
 * Names two kinds of boss, NORMALBOSS with value 0 and OFFERBOSS with value 1.
 */
namespace BattleInfoDefine
{
	public enum BossType
	{
		NORMALBOSS,
		OFFERBOSS
	}
}
