/*
 * Holds one fighter's combat stats and runs one attack from it against another fighter. SaveData
 * turns raw levels (DodgeLv, CritLv, DefLv, the attack and resist levels) into cached chances and
 * multipliers, and getDamage reads the attacker's boost and the target's cut from those caches, so
 * SaveData must run after any level change; AddValueByBuffType does this itself. DoFight checks
 * the skill list in order and applies the effects of at most one triggered skill, or falls back to
 * a basic attack. It then passes the damage to the target's BeAttack and heals by the vampire
 * share. buffUpdate ticks and expires timed buffs, and Relife resets HP and buff-driven values for
 * a new fight.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseObjectData : IGameData
{

    /// <summary>
    /// ShowBeAttack is called with a FightTempData when this object dodges, takes damage or heals
    /// from vampire; ClearData sets it to null.
    /// </summary>
    public delegate void VoidDelegate(FightTempData tempData);
    public VoidDelegate ShowBeAttack;

    public int ObjectIndex;
    public int DicID;
    public string UUID;

    /// <summary>
    /// Fight is used both as the HP cap (GetMaxHP) and as the base of every damage roll
    /// (GetCurrentFight), so changing it moves both.
    /// </summary>
    public int Fight;//战斗力=副本入口难度

    //人体：1气血=40战力(Maghit/mHP) (玩家正常有效伤害80点)
    //怪物：1气血=30战力(Maghit/mHP)(玩家正常有效伤害60点)
    public int HP;

    /// <summary>
    /// While true, BeAttack skips the dodge roll entirely, so every hit lands.
    /// </summary>
    public bool isDizzy = false;
    public int Level;
    public int DefLv;
    public int DodgeLv;
    public int CritLv;
    public int PhyExtra;
    public int WaterExtra;
    public int FireExtra;
    public int WindExtra;
    public int DWaterExtra;
    public int DFireExtra;
    public int DWindExtra;
    /// <summary>
    /// Chances in units of 1/10000, filled by SaveData and compared against a roll from 0 to 9999.
    /// </summary>
    private int _dodgeVal;
    private int _critVal;
    /// <summary>
    /// Attack multipliers, always above 1; the _d* fields below are damage cuts below 1 that the
    /// attacker's getDamage reads from this object.
    /// </summary>
    private float _phyExtraVal;
    private float _waterExtraVal;
    private float _fireExtraVal;
    private float _windExtraVal;
    private float _dPhyExtraVal;
    private float _dWaterExtraVal;
    private float _dFireExtraVal;
    private float _dWindExtraVal;
    /// <summary>
    /// Fraction of dealt damage that DoFight heals back; PSkill_2Vampire is added to it.
    /// </summary>
    public float _vampireVal;
    private float _heath;

    /// <summary>
    /// Share of Fight turned into base damage. DoFight resets it to 0.06 each call, and skill
    /// effects overwrite it before their getDamage calls.
    /// </summary>
    public float TeamAttackFactory = 0.06f;
    /// <summary>
    /// Fraction of each landed hit that BeAttack reflects to the attacker.
    /// </summary>
    public float _rebound;
    /// <summary>
    /// When set, DoFight multiplies the final damage by 1.2.
    /// </summary>
    public bool TeamExtra = false;
    private System.Random _randomFactory = new System.Random();

    /// <summary>
    /// Element of basic attacks, stored as an int cast of eDamage_Prop; it is also passed to the
    /// target's BeAttack for display.
    /// </summary>
    public int Hurt_Prop = (int)ObjectDefine.eDamage_Prop.physics;
    
    public float AttackInterval = 1f;
    public float AttackSpeed = 1f;
    /// <summary>
    /// Scale this object's resist multipliers in SaveData: 1 keeps them, and 0 makes that element
    /// deal no damage to this object.
    /// </summary>
    public float _isVaildPhy = 1f;
    public float _isVaildWater = 1f;
    public float _isVaildFire = 1f;
    public float _isVaildWind = 1f;
    public float PSkill_1Extra = 1f;
    /// <summary>
    /// PSkill_2Dodge scales the dodge chance in IsDodge, PSkill_2Vampire adds to the heal fraction,
    /// and PSkill_2Damage scales DoFight's damage; Relife restores all four.
    /// </summary>
    public float PSkill_2Dodge = 1f;
    public float PSkill_2Vampire = 0;
    public float PSkill_2Damage = 1f;
    
    public enum eSkill_Type
    {
        damage = 0,
    }

    /// <summary>
    /// Checked in order by DoFight; the first skill whose trigger passes is the only one applied
    /// that attack.
    /// </summary>
    private List<ObjectSkillConfigItem> _skillItemList = new List<ObjectSkillConfigItem>();
    /// <summary>
    /// Timed buffs currently running, ticked by buffUpdate and ended by Relife or by a covering
    /// buff of the same type.
    /// </summary>
    private List<FightBuffState> _fightBuffStateList = new List<FightBuffState>();

    public BaseObjectData()
    {
    }

    public void CleanSkill()
    {
        _skillItemList.Clear();
    }

    public void AddSkillItem(ObjectSkillConfigItem item)
    {
        _skillItemList.Add(item);
    }

    //改用技能关联表来设置
    //可以根据技能的不同等级切换技能
    public void AddSkillItem(string skillID)
    {
        // Empty ids and "0" mean no skill; a key the config does not know is skipped without
        // error.
        if (string.IsNullOrEmpty(skillID) || skillID.Equals("0"))
            return;

        ObjectSkillConfigItem skillItem = Utils.Singleton<ConfigDataMgr>.getInstance().ObjectSkillCfg.GetDataByKey(skillID);
        if (skillItem != null)
        {
            AddSkillItem(skillItem);
        }
    }
    /// <summary>
    /// Each level L, floored at 1, maps to L/(100+L), which nears 1 but never reaches it. For
    /// DodgeLv 50 that is 50/150, so _dodgeVal = 3333 (about 33%). PhyExtra 50 gives a 1.333
    /// multiplier, and DWaterExtra 50 gives (1 - 0.333) × _isVaildWater = 0.667. Because of the
    /// floor, a level of 0 still counts as 1: 1/101 × 10000 = 99.
    /// </summary>
    public virtual void SaveData()
    {
        float tempLv = System.Math.Max(1, DodgeLv);
        float dodgeValueAccount = 100 + tempLv;
        _dodgeVal = (int)(tempLv / dodgeValueAccount * 10000);

        tempLv = System.Math.Max(1, CritLv);
        float critValueAccount = 100 + tempLv;
        _critVal = (int)(tempLv / critValueAccount * 10000);

        tempLv = System.Math.Max(1, DefLv);
        float defLv = tempLv;

        tempLv = System.Math.Max(1, PhyExtra);
        float phyExtraValueAccount = 100 + tempLv;
        _phyExtraVal = 1 + tempLv / phyExtraValueAccount;

        tempLv = System.Math.Max(1, WaterExtra);
        float waterExtraValueAccount = 100 + tempLv;
        _waterExtraVal = 1 + tempLv / waterExtraValueAccount;

        tempLv = System.Math.Max(1, FireExtra);
        float fireExtraValueAccount = 100 + tempLv;
        _fireExtraVal = 1 + tempLv / fireExtraValueAccount;

        tempLv = System.Math.Max(1, WindExtra);
        float windtraValueAccount = 100 + tempLv;
        _windExtraVal = 1 + tempLv / windtraValueAccount;

        tempLv = System.Math.Max(1, DWaterExtra);
        float dWaterExtraValueAccount = 100 + tempLv;
        _dWaterExtraVal = (1 - tempLv / dWaterExtraValueAccount) * _isVaildWater;

        tempLv = System.Math.Max(1, DFireExtra);
        float dFireExtraValueAccount = 100 + tempLv;
        _dFireExtraVal = (1 - tempLv / dFireExtraValueAccount) * _isVaildFire;

        tempLv = System.Math.Max(1, DWindExtra);
        float dWindExtraValueAccount = 100 + tempLv;
        _dWindExtraVal = (1 - tempLv / dWindExtraValueAccount) * _isVaildWind;

        // Physical damage is cut by DefLv on the same curve as the element resists.
        _dPhyExtraVal = (1 - defLv / (100 + defLv)) * _isVaildPhy;
    }

    /// <summary>
    /// Maps indexes 0 to 8 onto the level fields; any other index returns 0, and CritLv has no
    /// index.
    /// </summary>
    public int GetPropValueByIndex(int index)
    {
        int result = 0;

        switch (index)
        {
            case 0:
                result = DefLv;
                break;
            case 1:
                result = DodgeLv;
                break;
            case 2:
                result = PhyExtra;
                break;
            case 3:
                result = WaterExtra;
                break;
            case 4:
                result = FireExtra;
                break;
            case 5:
                result = WindExtra;
                break;
            case 6:
                result = DWaterExtra;
                break;
            case 7:
                result = DFireExtra;
                break;
            case 8:
                result = DWindExtra;
                break;
        }

        return result;
    }

    public bool IsDodge()
    {
        // Next(0, 10000) yields 0 to 9999 and the test is <=, so a value of v passes v+1 rolls out
        // of 10000. Even a value of 0 passes on a roll of 0.
        return _randomFactory.Next(0, 10000) <= _dodgeVal * PSkill_2Dodge;
    }

    public bool IsCrit()
    {
        return _randomFactory.Next(0, 10000) <= _critVal;
    }

    public bool CanTrigger(int value)
    {
        // value is a chance out of 10000; for example, 2500 passes about a quarter of the time.
        return _randomFactory.Next(0, 10000) <= value;
    }

    public int GetMaxHP()
    {
        return Fight;
    }

    public int GetCurrentFight()
    {
        return Fight;
    }

    /// <summary>
    /// Clamps HP into [0, Fight] without storing it. For example, with Fight 1000, an HP of 1200
    /// reads as 1000 and an HP of -5 reads as 0.
    /// </summary>
    public int GetCurrentHP()
    {
        return System.Math.Max(0, System.Math.Min(HP, GetMaxHP()));
    }

    public void ChangeHP(int changeVal)
    {
        // Adds first and then stores the clamped value, so HP never stays outside [0, Fight] after
        // this call.
        HP += changeVal;
        HP = GetCurrentHP();
    }

    public float GetPhyExtra()
    {
        return _phyExtraVal;
    }

    public float GetWaterExtra()
    {
        return _waterExtraVal;
    }

    public float GetFireExtra()
    {
        return _fireExtraVal;
    }

    public float GetWindExtra()
    {
        return _windExtraVal;
    }

    public float GetDefPhyExtra()
    {
        return _dPhyExtraVal;
    }

    public float GetDefWaterExtra()
    {
        return _dWaterExtraVal;
    }

    public float GetDefFireExtra()
    {
        return _dFireExtraVal;
    }

    public float GetDefWindExtra()
    {
        return _dWindExtraVal;
    }

    public virtual void ClearData()
    {
        // After this the skill list, buff list and random generator are null, so DoFight, IsDodge
        // and similar calls would throw; call it only when the object is being discarded.
        ShowBeAttack = null;
        CleanSkill();
        _skillItemList = null;
        _randomFactory = null;
        _fightBuffStateList.Clear();
        _fightBuffStateList = null;
    }

    public int GetSkillCount()
    {
        return _skillItemList.Count;
    }

    public int getPhyAttackDamage(BaseObjectData targetData)
    {
        // A basic physical hit with a skill factor of 1 that can crit.
        return getDamage(targetData, ObjectDefine.eDamage_Prop.physics, 1f, true);
    }

    public int getWaterAttackDamage(BaseObjectData targetData, float skillExtra)
    {
        return getDamage(targetData, ObjectDefine.eDamage_Prop.water, skillExtra, true);
    }

    public int getFireAttackDamage(BaseObjectData targetData, float skillExtra)
    {
        return getDamage(targetData, ObjectDefine.eDamage_Prop.fire, skillExtra, true);
    }

    public int getWindAttackDamage(BaseObjectData targetData, float skillExtra)
    {
        return getDamage(targetData, ObjectDefine.eDamage_Prop.wind, skillExtra, true);
    }

    /// <summary>
    /// Damage = attacker Fight × TeamAttackFactory × target cut × own boost × skillExtra, truncated
    /// to int. For example, Fight 1000, factor 0.06, target DefLv 50 (cut 0.667) and own PhyExtra
    /// 50 (boost 1.333) give 60 × 0.667 × 1.333 = 53. A crit doubles that to 106. Element values
    /// the switch does not list are treated as physical.
    /// </summary>
    public int getDamage(BaseObjectData targetData, ObjectDefine.eDamage_Prop damageProp, float skillExtra, bool canCrit = true)
    {
        //属性攻击只允许百分比刷新
        float defValue = 1f;
        float selfValue = 1f;

        switch (damageProp)
        {
            case ObjectDefine.eDamage_Prop.physics:
                defValue = targetData.GetDefPhyExtra();
                selfValue = GetPhyExtra();
                break;
            case ObjectDefine.eDamage_Prop.water:
                defValue = targetData.GetDefWaterExtra();
                selfValue = GetWaterExtra();
                break;
            case ObjectDefine.eDamage_Prop.fire:
                defValue = targetData.GetDefFireExtra();
                selfValue = GetFireExtra();
                break;
            case ObjectDefine.eDamage_Prop.wind:
                defValue = targetData.GetDefWindExtra();
                selfValue = GetWindExtra();
                break;
            default:
                defValue = targetData.GetDefPhyExtra();
                selfValue = GetPhyExtra();
                break;
        }
        // The cast truncates, so any product under 1 gives 0 damage.
        int attackDamage = (int)(GetCurrentFight() * TeamAttackFactory * defValue * selfValue * skillExtra);
        // Only calls with canCrit set can crit.
        if (canCrit)
            attackDamage = handleCritDamage(attackDamage);
        return attackDamage;
    }

    public int handleCritDamage(int damage)
    {
        // A passed crit roll doubles the damage; there is no other crit multiplier.
        return IsCrit() ? damage * 2 : damage;
    }

    public virtual FightTempData DoFight(BaseObjectData targetData)
    {
        // Reset here because skill effects overwrite TeamAttackFactory, and their value would
        // otherwise carry over into the next attack's basic hit.
        TeamAttackFactory = 0.06f;

        int fightDamage = 0;
        // isAttack becomes BeAttack's canDodge argument; effects set it false to make the final
        // hit undodgeable.
        bool isAttack = true;
        // eventId stays 0 unless a skill fires, and it then holds that skill's key.
        int eventId = 0;

        for (int j = 0; j < _skillItemList.Count; j++)
        {
            ObjectSkillConfigItem skillItem = _skillItemList[j];
            if (skillItem == null)
                continue;

            // A skill fires when its trigger condition and its status_pro roll both pass. ALWAYS
            // needs only the roll. MYHP_LESS needs the own HP fraction at or below value, e.g.
            // 300/1000 = 0.3 ≤ 0.5. TIME needs the fight clock at or below value/1000 seconds.
            if (skillItem.trigger_type == (int)ConstDefine.SKILL_TRIGGER_TYPE.STT_ALWAYS && CanTrigger(skillItem.status_pro) || (skillItem.trigger_type == (int)ConstDefine.SKILL_TRIGGER_TYPE.STT_MYHP_LESS && ((float)GetCurrentHP() / (float)GetCurrentFight()) <= skillItem.value && CanTrigger(skillItem.status_pro) || (skillItem.trigger_type == (int)ConstDefine.SKILL_TRIGGER_TYPE.STT_TIME && GameFightMgr.GetMgr().FightTime <= skillItem.value / 1000f && CanTrigger(skillItem.status_pro))))
            {
                //可配置多个效果
                for (int i = 0; i < 5; i++)
                {
                    // Up to five effect columns, effect_1 to effect_5, are read; a 0 ends the list
                    // early, and an id missing from config is skipped.
                    int dataOffset = i + 1;
                    // The column is parsed through ToString, so a non-numeric cell throws
                    // FormatException.
                    int value = int.Parse(skillItem["effect_" + dataOffset].ToString());

                    if (value == 0)
                        break;

                    SkillMagicConfigItem skillMagic = Utils.Singleton<ConfigDataMgr>.getInstance().SkillMagicCfg.GetDataByKey(value);
                    if (skillMagic == null)
                        continue;

                    //属性系数1.5,0.5 < x < 1.5
                    if (skillMagic.hurt_coefficient != 0 && skillMagic.goal == 1)
                    {
                        // An effect with a hurt coefficient aimed at the target adds scaled damage
                        // of its own element, using its own attack coefficient.
                        isAttack = skillMagic.ingore_dodge == 1 ? false : true;
                        TeamAttackFactory = skillMagic.atk__coefficient;
                        fightDamage += getDamage(targetData, (ObjectDefine.eDamage_Prop)skillMagic.hurt_type, skillMagic.hurt_coefficient);
                    }

                    bool dodge = false;

                    //物理/内力(魔法）攻击
                    if (skillMagic.effect_hit == 1)
                    {
                        // The target rolls dodge here. A dodge blocks the status effect below; a
                        // miss clears isAttack so the final BeAttack does not roll dodge a second
                        // time.
                        if (targetData.IsDodge())
                        {
                            dodge = true;
                        }
                        else
                        {
                            dodge = false;
                            isAttack = false;
                        }
                    }

                    //buff
                    if (skillMagic.status_id == 125 && dodge == false)      //怪物技能触发验证 触发成功
                    {
                        //瞬间属性加成
                        ObjectDefine.eBuff_Type buffType;
                        // This is the instant branch: aimed at the target, zero duration and
                        // data_5 of 1. data_2 picks the type, data_3 the mode, and data_4 the
                        // amount; a mode other than add multiplies data_4 by the target's Fight.
                        if (skillMagic.goal == 1 && skillMagic.data_1 == 0 && int.Parse(skillMagic.data_5) == 1)  //目标设置为自己        
                        {
                            //瞬间属性加成
                            buffType = (ObjectDefine.eBuff_Type)skillMagic.data_2;
                            switch (buffType)
                            {
                                //瞬间气血加成类buff
                                case ObjectDefine.eBuff_Type.heath:
                                    // Heals this object. For example, data_4 0.1 against a target
                                    // with Fight 2000 in a non-add mode heals 200, clamped to this
                                    // object's Fight.
                                    HP += (int)(skillMagic.data_3 != (int)ObjectDefine.eValue_Type.add ? (targetData.GetCurrentFight() * skillMagic.data_4) : skillMagic.data_4);
                                    HP = GetCurrentHP();
                                    break;
                                case ObjectDefine.eBuff_Type.fight:
                                    isAttack = skillMagic.ingore_dodge == 1 ? false : true;
                                    TeamAttackFactory = skillMagic.atk__coefficient;
                                    fightDamage += (int)(skillMagic.data_3 != (int)ObjectDefine.eValue_Type.add ? (targetData.GetCurrentFight() * skillMagic.data_4) : skillMagic.data_4);
                                    break;
                                case ObjectDefine.eBuff_Type.loseFight:
                                    isAttack = skillMagic.ingore_dodge == 1 ? false : true;
                                    TeamAttackFactory = skillMagic.atk__coefficient;
                                    // Adds damage proportional to the target's missing HP, plus a
                                    // normal hit. For example, with target Fight 1000 and HP 400,
                                    // 600 × 0.5 = 300 extra.
                                    int loseFight = targetData.GetCurrentFight() - targetData.GetCurrentHP();//怪物损失的血
                                    fightDamage += (int)(loseFight * skillMagic.data_4);
                                    fightDamage += getDamage(targetData, (ObjectDefine.eDamage_Prop)Hurt_Prop, 1f, true);
                                    break;
                                case ObjectDefine.eBuff_Type.hp:
                                    isAttack = skillMagic.ingore_dodge == 1 ? false : true;
                                    TeamAttackFactory = skillMagic.atk__coefficient;
                                    int currHp = targetData.GetCurrentHP();//怪物现在的血
                                    // Like loseFight, but based on the target's current HP rather
                                    // than missing HP.
                                    fightDamage += (int)(skillMagic.data_3 != (int)ObjectDefine.eValue_Type.add ? (targetData.GetCurrentHP() * skillMagic.data_4) : skillMagic.data_4);
                                    fightDamage += getDamage(targetData, (ObjectDefine.eDamage_Prop)Hurt_Prop, 1f, true);
                                    break;
                            }
                        }
                        else
                        {
                            // This is the timed branch. A data_5 of 1 aims the buff at the enemy
                            // and anything else at this object; data_1 is a duration in
                            // milliseconds converted to seconds.
                            FightBuffState fightState = new FightBuffState();
                            fightState.targetObj = int.Parse(skillMagic.data_5) == 1 ? targetData : this;
                            fightState.lastTime = skillMagic.data_1 / 1000;
                            fightState.addType = skillMagic.data_3;
                            fightState.valueType = (ObjectDefine.eBuff_Type)skillMagic.data_2;

                            //根据buff类型处理
                            buffType = fightState.valueType;
                            switch (buffType)
                            {
                                case ObjectDefine.eBuff_Type.hp:
                                    {
                                        // For hp-type buffs, the per-tick damage is worked out
                                        // once here with data_4 as the skill factor and no crit.
                                        fightState.perDamage = this.getDamage(targetData, (ObjectDefine.eDamage_Prop)skillMagic.hurt_type, skillMagic.data_4, false);
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.def:
                                    {
                                        // Non-add modes scale the target object's current level by
                                        // data_4; add mode uses data_4 as it stands.
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? (fightState.targetObj.DefLv * skillMagic.data_4) : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.rebound:
                                    {
                                        fightState.changeValue = skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.vampire:
                                    {
                                        fightState.changeValue = skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.crit:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? (fightState.targetObj.CritLv * skillMagic.data_4) : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.dodge:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.DodgeLv * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.attackSpeed:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.AttackSpeed * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.phy:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.PhyExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.water:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.WaterExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.fire:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.FireExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.wind:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.WindExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.dWater:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.DWaterExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.dFire:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.DFireExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                                case ObjectDefine.eBuff_Type.dWind:
                                    {
                                        fightState.changeValue = fightState.addType != (int)ObjectDefine.eValue_Type.add ? fightState.targetObj.DWindExtra * skillMagic.data_4 : skillMagic.data_4;
                                    }
                                    break;
                            }

                            //如果上下buff类型是相同的 就覆盖
                            if (fightState.addType == (int)ObjectDefine.eValue_Type.change_cover)
                            {
                                // In cover mode the first running buff of the same type is ended
                                // and removed before the new one starts; the break means at most
                                // one is removed.
                                for (int k = 0, max = _fightBuffStateList.Count; k < max; k++)
                                {
                                    FightBuffState state = _fightBuffStateList[k];

                                    if (state.valueType == fightState.valueType)
                                    {
                                        state.end();
                                        _fightBuffStateList.Remove(state);
                                        break;
                                    }
                                }
                            }

                            fightState.start();
                            // A zero duration starts and ends the buff at once, so it is never
                            // listed or ticked.
                            if (skillMagic.data_1 != 0)
                            {
                                _fightBuffStateList.Add(fightState);
                            }
                            else
                            {
                                fightState.end();
                                fightState = null;
                            }

                            // A label is shown only for data_5 of 1 or 2, with direction 1 for 1
                            // and -1 for 2.
                            if (int.Parse(skillMagic.data_5) == 1 || int.Parse(skillMagic.data_5) == 2)
                            {
                                UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(skillMagic.buff_describe, (int.Parse(skillMagic.data_5) == 1 ? 1 : -1), skillMagic.data_1 / 1000f, skillItem.icon);
                            }
                        }
                    }
                }
                // Recording the key marks that a skill fired, and the break stops later skills
                // from being checked.
                eventId = int.Parse(skillItem.key);
                break;
            }
        }

        //基础攻击
        if (eventId == 0)
        {
            // The basic attack is used only when no skill fired, and it replaces any damage summed
            // above.
            fightDamage = getDamage(targetData, (ObjectDefine.eDamage_Prop)Hurt_Prop, 1f, true);
        }

        // PSkill_2Damage applies first, then TeamExtra. For example, 100 damage with
        // PSkill_2Damage 1.5 becomes 150, then 180.
        fightDamage = (int)(fightDamage * PSkill_2Damage);

        //元素伤害加成
        fightDamage = (int)((fightDamage * (TeamExtra ? 1.2f : 1f)));

        //闪避基础就是0，所以这里应该不会出错
        fightDamage = targetData.BeAttack(fightDamage, 0, eventId.ToString(), isAttack, this, Hurt_Prop);

        // Healing uses the damage BeAttack actually applied, so a dodged hit (0) heals nothing.
        // For example, 200 dealt with a fraction of 0.1 heals 20.
        float vampireVal = _vampireVal + PSkill_2Vampire;
        int vampireDamage = (int)(fightDamage * vampireVal);
        if (vampireDamage != 0)
        {
            ChangeHP(vampireDamage);

            if (ShowBeAttack != null)
            {
                ShowBeAttack(new FightTempData(vampireDamage, (int)ObjectDefine.eFightTemp_Type.heath, 0));
            }
        }

        // The returned record carries the applied damage, the skill key (0 for a basic attack) and
        // the element.
        return new FightTempData(fightDamage, (int)ObjectDefine.eFightTemp_Type.fight, eventId, Hurt_Prop);
    }

    //子类实现
    public virtual int BeAttack(int damage, int attType, string extra = "", bool canDodge = true, BaseObjectData attacker = null, int hurtProp = (int)ObjectDefine.eDamage_Prop.physics)
    {
        // While dizzy, the dodge roll is skipped. A dodge reports 0 and returns before rebound or
        // any HP change.
        if (!isDizzy)
        {
            if (canDodge && IsDodge())
            {
                if (ShowBeAttack != null)
                {
                    ShowBeAttack((new FightTempData(0, attType, 0, (int)ObjectDefine.eDamage_Prop.physics)));
                }
                return 0;
            }
        }

        // Reflected damage goes to the attacker with canDodge false and no attacker argument, so
        // it cannot bounce back again. For example, 100 damage with _rebound 0.2 sends 20.
        int reboundDamage = (int)(damage * _rebound);
        if (reboundDamage != 0 && attacker != null)
        {
            attacker.BeAttack(reboundDamage, attType, string.Empty, false);
        }

        // The full damage is returned even when HP had less left; only the stored HP is clamped at
        // 0.
        ChangeHP(-damage);

        if (ShowBeAttack != null)
        {
            ShowBeAttack(new FightTempData(damage, attType, 0, hurtProp));
        }
        return damage;
    }

    public virtual void Relife()
    {
        // end is called on every running buff before the list is cleared. SaveData is not called
        // here, so cached multipliers keep their last computed values until the next SaveData.
        for (int k = 0; k < _fightBuffStateList.Count; k++)
        {
            _fightBuffStateList[k].end();
        }
        HP = Fight;
        isDizzy = false;

        _rebound = 0;
        _vampireVal = 0;
        _isVaildPhy = 1;
        _isVaildWater = 1;
        _isVaildFire = 1;
        _isVaildWind = 1;
        _heath = 0;

        PSkill_1Extra = 1f;
        PSkill_2Dodge = 1f;
        PSkill_2Vampire = 0f;
        PSkill_2Damage = 1f;

        _fightBuffStateList.Clear();
    }

    public float getAddValueByType(int addType, float value, float addValue)
    {
        // add gives value + addValue, percent gives value × (1 + addValue), and any other mode
        // replaces the value. For example, DefLv 50 with percent 0.2 becomes 60.
        float result = value;

        if (addType == (int)ObjectDefine.eValue_Type.add)
        {
            result = value + addValue;
        }
        else if (addType == (int)ObjectDefine.eValue_Type.percent)
        {
            result = value * (1 + addValue);
        }
        else
        {
            result = addValue;
        }
        return result;
    }

    public void AddValueByBuffType(ObjectDefine.eBuff_Type buffType, int addType, float value)
    {
        // Writes the changed raw field, truncating the int fields, and SaveData then refreshes
        // every cached multiplier. fight and heath change nothing.
        switch (buffType)
        {
            case ObjectDefine.eBuff_Type.hp:
                HP = (int)getAddValueByType(addType, HP, value);
                HP = GetCurrentHP();
                break;
            case ObjectDefine.eBuff_Type.def:
                DefLv = (int)getAddValueByType(addType, DefLv, value);
                break;
            case ObjectDefine.eBuff_Type.dodge:
                DodgeLv = (int)getAddValueByType(addType, DodgeLv, value);
                break;
            case ObjectDefine.eBuff_Type.phy:
                PhyExtra = (int)getAddValueByType(addType, PhyExtra, value);
                break;
            case ObjectDefine.eBuff_Type.water:
                WaterExtra = (int)getAddValueByType(addType, WaterExtra, value);
                break;
            case ObjectDefine.eBuff_Type.fire:
                FireExtra = (int)getAddValueByType(addType, FireExtra, value);
                break;
            case ObjectDefine.eBuff_Type.wind:
                WindExtra = (int)getAddValueByType(addType, WindExtra, value);
                break;
            case ObjectDefine.eBuff_Type.dWater:
                DWaterExtra = (int)getAddValueByType(addType, DWaterExtra, value);
                break;
            case ObjectDefine.eBuff_Type.dFire:
                DFireExtra = (int)getAddValueByType(addType, DFireExtra, value);
                break;
            case ObjectDefine.eBuff_Type.dWind:
                DWindExtra = (int)getAddValueByType(addType, DWindExtra, value);
                break;
            case ObjectDefine.eBuff_Type.crit:
                CritLv = (int)getAddValueByType(addType, CritLv, value);
                break;
            case ObjectDefine.eBuff_Type.vampire:
                _vampireVal = getAddValueByType(addType, _vampireVal, value);
                break;
            case ObjectDefine.eBuff_Type.attackSpeed:
                AttackSpeed = getAddValueByType(addType, AttackSpeed, value);
                break;
            case ObjectDefine.eBuff_Type.fight:
                break;
            case ObjectDefine.eBuff_Type.rebound:
                _rebound = getAddValueByType(addType, _rebound, value);
                break;
            case ObjectDefine.eBuff_Type.dizzy:
                // Dizzy becomes true only if the result is exactly 1; for example, replace mode
                // with 1 sets it and 0 clears it.
                isDizzy = getAddValueByType(addType, isDizzy ? 1 : 0, value) == 1 ? true : false;

                break;
            case ObjectDefine.eBuff_Type.iPhy:
                _isVaildPhy = getAddValueByType(addType, _isVaildPhy, value);
                break;
            case ObjectDefine.eBuff_Type.iWater:
                _isVaildWater = getAddValueByType(addType, _isVaildWater, value);
                break;
            case ObjectDefine.eBuff_Type.iFire:
                _isVaildFire = getAddValueByType(addType, _isVaildFire, value);
                break;
            case ObjectDefine.eBuff_Type.iWind:
                _isVaildWind = getAddValueByType(addType, _isVaildWind, value);
                break;
            case ObjectDefine.eBuff_Type.heath:
                break;
        }
        SaveData();
    }

    public void buffUpdate()
    {
        // An expired buff is ended and removed without advancing i, so the next buff moves into
        // slot i; every other buff runs once per call.
        if (_fightBuffStateList != null)
        {
            int i = 0;
            while (i < _fightBuffStateList.Count)
            {
                FightBuffState curState = _fightBuffStateList[i];
                if (curState.IsOver())
                {
                    curState.end();
                    _fightBuffStateList.Remove(curState);
                }
                else
                {
                    curState.run();
                    i++;
                }
            }
        }
    }
}
