/// <summary>
/// Holds one skill's fixed values. Every field is zero or null until it is assigned.
/// </summary>
public class SkillDataObject
{
	public int SkillID;
	public int TriggerRate; //触发几率
	public int damageProp;//伤害系数
	public int SkillType;//触发类型 0 发起攻击时 1受到攻击时 2门客死亡时

	public string Name;//BUFF显示名
	public string ShowText;//头上文字
	public SkillDataObject(){
		
	}
}
