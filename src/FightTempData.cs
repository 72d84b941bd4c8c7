/// <summary>
/// Bundles one attack's result: damage, damage type, skill id and damage factor, with skill 0 and
/// factor 1 unless given, plus extra text.
/// </summary>
public class FightTempData
{
	public int damage;
	public int damageType;
	public int damageProp = 1;
	public int skillID;
	public string extra = string.Empty;
	
	public FightTempData(int d, int dt, int sID = 0, int dp = 1)
	{
		damage = d;
		damageType = dt;
		skillID = sID;
		damageProp = dp;
	}
}
