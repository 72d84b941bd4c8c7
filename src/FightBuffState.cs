/// <summary>
/// A timed buff or debuff on one combat unit: start applies changeValue to the field of targetObj
/// chosen by valueType, run counts lastTime down by one and deals perDamage, and end undoes the
/// change. The fields must be set before start, and end must follow start with the same valueType
/// and changeValue so that additive stats move back. end also drops the target, after which run
/// only ticks the counter. Clean resets every field for reuse.
/// </summary>
public class FightBuffState
{
	public BaseObjectData targetObj;//目标单位
	public int lastTime; //剩余时间
	public int perDamage; //每次伤害
	public float changeValue; //属性变化值
	/// <summary>
	/// Neither start, end nor run reads addType.
	/// </summary>
	public int addType;//加成类型 1加 2减
	public ObjectDefine.eBuff_Type valueType; //属性变化的类型
	
	public FightBuffState()
	{
		
	}
	
	public void Clean()
	{
		targetObj = null; //目标单位
		lastTime = 0; //剩余时间
		perDamage = 0; //每次伤害
		changeValue = 0; //属性变化值
		addType = 0;//加成类型
		valueType = ObjectDefine.eBuff_Type.none; //属性变化的类型
	}
	
	public bool IsOver()
	{
		// Zero or negative time counts as over, so a buff created with lastTime 0 is over before
		// its first run.
		return lastTime<=0?true:false;
	}
	
	public void start()
	{
		switch(valueType)
		{
		case ObjectDefine.eBuff_Type.def:
			// The sum is cast to int, dropping the fraction; e.g. DefLv 10 with changeValue 2.5
			// becomes 12.
			targetObj.DefLv = (int)(targetObj.DefLv + changeValue);
			break;
		case ObjectDefine.eBuff_Type.crit:
			targetObj.CritLv = (int)(targetObj.CritLv + changeValue);
			break;
		case ObjectDefine.eBuff_Type.dodge:
			targetObj.DodgeLv = (int)(targetObj.DodgeLv + changeValue);
			break;
		case ObjectDefine.eBuff_Type.phy:
			targetObj.PhyExtra = (int)(targetObj.PhyExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.water:
			targetObj.WaterExtra = (int)(targetObj.WaterExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.fire:
			targetObj.FireExtra = (int)(targetObj.FireExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.wind:
			targetObj.WindExtra = (int)(targetObj.WindExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.dWater:
			targetObj.DWaterExtra = (int)(targetObj.DWaterExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.dFire:
			targetObj.DFireExtra = (int)(targetObj.DFireExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.dWind:
			targetObj.DWindExtra = (int)(targetObj.DWindExtra + changeValue);
			break;
		case ObjectDefine.eBuff_Type.rebound:
			// Rebound and vampire are overwritten rather than added, so a second buff of the same
			// kind replaces the first value, and end sets it to 0.
			targetObj._rebound =  changeValue;
			break;
		case ObjectDefine.eBuff_Type.vampire:
			targetObj._vampireVal =  changeValue;
			break;
		case ObjectDefine.eBuff_Type.attackSpeed:
			// Attack speed goes down by changeValue without truncation; end adds the same amount
			// back.
			targetObj.AttackSpeed -= changeValue;
			break;
		case ObjectDefine.eBuff_Type.iPhy:
			// These flags are set to 0 here and back to 1 in end.
			targetObj._isVaildPhy =  0;
			break;
		case ObjectDefine.eBuff_Type.iWater:
			targetObj._isVaildWater =  0;
			break;
		case ObjectDefine.eBuff_Type.iFire:
			targetObj._isVaildFire =  0;
			break;
		case ObjectDefine.eBuff_Type.iWind:
			targetObj._isVaildWind =  0;
			break;

		case ObjectDefine.eBuff_Type.dizzy:
			targetObj.isDizzy =  true;
			break;
		}
		// Runs for every valueType, including ones with no case, so the target saves its data each
		// time.
		targetObj.SaveData();
	}
	
	public void end()
	{
		switch(valueType)
		{
		case ObjectDefine.eBuff_Type.def:
			targetObj.DefLv = (int)(targetObj.DefLv - changeValue);
			break;
		case ObjectDefine.eBuff_Type.crit:
			targetObj.CritLv = (int)(targetObj.CritLv - changeValue);
			break;
		case ObjectDefine.eBuff_Type.dodge:
			targetObj.DodgeLv = (int)(targetObj.DodgeLv - changeValue);
			break;
		case ObjectDefine.eBuff_Type.phy:
			targetObj.PhyExtra = (int)(targetObj.PhyExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.water:
			targetObj.WaterExtra = (int)(targetObj.WaterExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.fire:
			targetObj.FireExtra = (int)(targetObj.FireExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.wind:
			targetObj.WindExtra = (int)(targetObj.WindExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.dWater:
			targetObj.DWaterExtra = (int)(targetObj.DWaterExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.dFire:
			targetObj.DFireExtra = (int)(targetObj.DFireExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.dWind:
			targetObj.DWindExtra = (int)(targetObj.DWindExtra - changeValue);
			break;
		case ObjectDefine.eBuff_Type.attackSpeed:
			targetObj.AttackSpeed += changeValue;		
			break;
		case ObjectDefine.eBuff_Type.rebound:
			targetObj._rebound =  0;
			break;
		case ObjectDefine.eBuff_Type.vampire:
			targetObj._vampireVal =  0;
			break;
		case ObjectDefine.eBuff_Type.iPhy:
			targetObj._isVaildPhy =  1;
			break;
		case ObjectDefine.eBuff_Type.iWater:
			targetObj._isVaildWater =  1;
			break;
		case ObjectDefine.eBuff_Type.iFire:
			targetObj._isVaildFire =  1;
			break;
		case ObjectDefine.eBuff_Type.iWind:
			targetObj._isVaildWind =  1;
			break;
			
		case ObjectDefine.eBuff_Type.dizzy:
			targetObj.isDizzy =  false;
			break;
		}
		targetObj.SaveData();
		// With the target gone, later run calls deal no damage.
		targetObj = null;
	}
	
	public void run( )
	{
		// The counter drops before damage, so a buff with lastTime 3 deals perDamage on three runs
		// and IsOver is true after the third.
		lastTime--;
		if(targetObj != null && perDamage != 0)
		{
			// Damage uses type 0, no extra text, no dodge, no attacker and a hurt factor of 1.
			targetObj.BeAttack(perDamage, 0, string.Empty, false, null, 1);
		}
	}
}
