/*
 * Spawns and manages enemies as children of this object. While it is enabled, a repeating timer
 * calls CreateEnemy, which picks one of two monster config IDs for the current copy and hands it
 * to initEnemyObject. initEnemyObject builds EnemyData from config, makes a holder object with
 * navigation, trigger physics and an optional shadow, then asks PlayerManager for the model. The
 * model callbacks attach the model, outline material, EnemyAI and HUD, and advance the shared
 * _meshAgentPriority counter. CallBossFight and CallBattleFight set _bossFight, clear the area and
 * set up a single boss; _bossFight and StopCreate gate every normal spawn.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


using Scene;
using player;
using UI.Controller;


/// <summary>
/// 敌人产生控制类
/// </summary>
public class CreateEnemyMgr : MonoBehaviour
{
    /// <summary>
    /// 创建怪物的坐标列表
    /// </summary>
    private List<GameObject> _leftEnemyGoList = new List<GameObject>();
    /// <summary>
    /// Set by CleanFightArea and by an EnemyAI entering this object's trigger; cleared by OnEnable
    /// and by that enemy leaving. CreateEnemy does nothing while it is true.
    /// </summary>
    public bool StopCreate = false;

    /// <summary>
    /// BOSS创建后停止创建新怪物标示
    /// </summary>
    public bool _bossFight = false;
    /// <summary>
    /// Set only by CallBattleFight, together with _bossFight; nothing in this class clears it.
    /// </summary>
    public bool _battleFight = false;

    public string TestHero = "40601";

    /// <summary>
    /// Chooses which config table initEnemyObject reads and whether it takes the nav-agent path
    /// (normal, boss) or the battle path (offer).
    /// </summary>
    private enum eEnemyType
    {
        normal = 0,
        boss = 1,
        offer = 2,
    }
    /// <summary>
    /// 创建顺序优先级
    /// </summary>
    private int _meshAgentPriority = 0;

    /// <summary>
    /// 角色体积的半径
    /// </summary>
    private float _roleRadius = 1.25f;

    void Start() { }
    void OnEnable()
    {
        // Schedules the first CreateEnemy call after 1.6 s and then one every 1.6 s. The call is
        // by name string, so renaming CreateEnemy would silently stop spawning.
        InvokeRepeating("CreateEnemy", 1.6f, 1.6f);
        StopCreate = false;
    }

    /// <summary>
    /// 退出本地图setObjectActive(false)后
    /// </summary>
    void OnDisable()
    {
        // Cancels the spawn timer, then kills every child enemy with reset, which also puts the
        // priority counter back to 0.
        StopCreateInvoke();
    }

    // Update is called once per frame
    void Update()
    {


    }
    /// <summary>
    /// 将已经出生所有怪物干死
    /// </summary>
    public void KillAllEnemy(bool needReset)
    {
        // Only finds active components on this object and its descendants, which covers every
        // holder attached by SetParent.
        foreach (EnemyAI enemyComponent in transform.GetComponentsInChildren<EnemyAI>())
        {
            enemyComponent.DoDeath(needReset);
        }
        foreach (IdleObjectAI idleComponent in transform.GetComponentsInChildren<IdleObjectAI>())
        {
            idleComponent.DoDeath();
        }
        

        // Resetting the counter makes the next CreateEnemy choose the "01" monster again.
        if (needReset)
        {
            _meshAgentPriority = 0;
        }
    }


    public void CleanFightArea()
    {
        // Children are killed before spawning is blocked; CreateEnemy still returns early after
        // this, until StopCreate is cleared.
        KillAllEnemy(true);
        StopCreate = true;
    }

    public void StopCreateInvoke()
    {
        // Stops only the repeating CreateEnemy started in OnEnable, not the boss delays.
        CancelInvoke("CreateEnemy");
        CleanFightArea();
    }
    /// <summary>
    /// 创建敌人
    /// </summary>
    public void CreateEnemy()
    {
        // No spawn while the hero is dead, during any boss fight, or while blocked by StopCreate
        // or the trigger.
        if (GameFightMgr.GetHeroCreateMgr().IsDeath || _bossFight || StopCreate)
        {
            return;
        }
        // Caps the number of direct children. Idle team figures also count, so 25 or more children
        // of any kind stop spawning.
        if (transform.childCount > 24)
        {
            return;
        }
        string enemyID = null;
        // The counter only advances inside the model callback, so the choice alternates per
        // created enemy, not per tick. For example, counter 0 gives copy ID + "01", and counter 1
        // gives copy ID + "02". If a model has not finished before the next tick, the same ID is
        // used again.
        if (_meshAgentPriority % 2 == 0)
        {
            enemyID = GameFightMgr.GetMgr().GetCurrentCopyID() + "01";
        }
        else
        {
            enemyID = GameFightMgr.GetMgr().GetCurrentCopyID() + "02";
        }
        initEnemyObject(enemyID, eEnemyType.normal);
    }

    /// <summary>
    /// Reads the config row for enemyID, converts it to EnemyData, and builds the holder object.
    /// The row's boss field becomes the uniform model scale.
    /// </summary>
    private void initEnemyObject(string enemyID, eEnemyType enemyType)
    {
        EnemyData fightData = null;
        float enemyScale = 1f;
        string heroResId = null;
        switch (enemyType)
        {
            case eEnemyType.normal:
                {
                    // The normal-monster row supplies the model resource (hero_view), the stats
                    // and the scale.
                    NormalCopyMonsterConfigItem normalMonsterConfigItem = Utils.Singleton<ConfigDataMgr>.getInstance().NormalMonsterCfg.GetDataByKey(enemyID);
                    heroResId = normalMonsterConfigItem.hero_view;
                    fightData = getNormalEnemyFightData(normalMonsterConfigItem);
                    enemyScale = normalMonsterConfigItem.boss;
                }
                break;
            case eEnemyType.boss:
                {
                    NormalCopyBossConfigItem bossConfigItem = Utils.Singleton<ConfigDataMgr>.getInstance().NormalBossCfg.GetDataByKey(enemyID);
                    heroResId = bossConfigItem.hero_view;
                    fightData = getNormalBossFightData(bossConfigItem);
                    enemyScale = bossConfigItem.boss;
                }
                break;
            case eEnemyType.offer:
                {
                    ChallengeCopyMonsterConfigItem challengeMonsterConfigItem = Utils.Singleton<ConfigDataMgr>.getInstance().ChallengeCopyMonsterCfg.GetDataByKey(enemyID);
                    heroResId = challengeMonsterConfigItem.hero_view;
                    fightData = getOfferBossFightData(challengeMonsterConfigItem);
                    enemyScale = challengeMonsterConfigItem.boss;
                    // The offer enemy is placed at the first boss enemy position, uses hero_id as
                    // its model ID, and returns early. It therefore gets no NavMeshAgent, collider
                    // or rigidbody.
                    initBattleEnemyObject(challengeMonsterConfigItem.hero_id.ToString(), GameFightMgr.GetBossEnemyPos()[0], fightData, enemyScale);
                    return;
                }
        }
        // Both remaining branches always produce fightData, so this holds for the normal and boss
        // types.
        if (fightData != null)
        {
            GameObject goPlayer = new GameObject(heroResId);
            // Assigned while the holder has no parent, so the spawner's local position is used as
            // a world position.
            goPlayer.transform.localPosition = transform.localPosition;
            // Setting Transform.parent keeps the world position set above.
            SetParent(goPlayer.transform);
            AddNavMeshAgent(goPlayer.transform);
            AddPhysicsComponent(goPlayer.transform);
            // Shadow projectors are added only at quality level 1 or higher, or when F_FPS is
            // above 20.
            if ((QualitySettings.GetQualityLevel() >= 1) || (GameFightMgr.F_FPS > 20))
            {
                addShadowObject(goPlayer.transform);
            }
            // The holder exists at once, but EnemyAI and its stats are attached only in the
            // callback. The name passed there ("enemy" or "boss") later decides IsBoss and whether
            // the enemy is killed on arrival.
            Utils.Singleton<PlayerManager>.getInstance().createModel(heroResId, (pModelObject) => { OnCreateModelEventHandle(pModelObject, fightData, enemyScale, goPlayer.transform, (enemyType == eEnemyType.normal) ? "enemy" : "boss"); }, 1);
        }
    }

    /// <summary>
    /// 添加角色脚下的影子
    /// </summary>
    /// <param name="tf"></param>
    private void addShadowObject(Transform tf)
    {
        // Returns early so a holder never gets two shadow projectors.
        Transform findShadow = tf.Find("Shadow");
        if (findShadow != null)
        {
            return;
        }
        GameObject goShadow = new GameObject("Shadow");
        if (goShadow != null)
        {
            goShadow.name = "Shadow";
            goShadow.transform.parent = tf;
            // The projector sits 3 units above the holder and points straight down. Near 1.2 and
            // far 4 cover from 1.8 units above the feet to 1 unit below them.
            goShadow.transform.localPosition = new Vector3(0f, 3.0f, 0f);
            goShadow.transform.localEulerAngles = new Vector3(90f, 0f, 0f);

            Projector projector = goShadow.AddComponent<Projector>();
            if (projector != null)
            {
                projector.nearClipPlane = 1.2f;
                projector.farClipPlane = 4f;
                projector.fieldOfView = 20;
                projector.material = Resources.Load("Materials/PlayerShadow") as Material;
                // Inverts the Ground bit, so every layer except Ground is ignored and the shadow
                // lands only on the ground.
                projector.ignoreLayers = ~(1 << LayerMask.NameToLayer("Ground"));

            }
        }
    }

    #region BOSS战斗
    /// <summary>
    /// 触发离线攻防(布置BOSS战斗场)
    /// </summary>
    public void CallBattleFight(string bossID = "2011")
    {
        // Both flags are set first so CreateEnemy stops before the area is cleared.
        _bossFight = true;
        _battleFight = true;

        // Removes all current enemies and idle figures and resets the priority counter.
        CleanFightArea();
        // Pauses fight AI until delayStartBattleFight runs 2.6 s later.
        GameFightMgr.GetMgr().AIStop = true;

        Utils.Singleton<GameSceneManager>.getInstance().ChangeBGM("Sounds/bgm_boss_02");
        // Main screens are torn down. The BattleInfoWin controller gets bossId and the OFFERBOSS
        // type before its window is created.
        UI.Controller.UIManager.DestroyWin("MainTopWin");
        UI.Controller.UIManager.DestroyWin("MainWin");
        UI.Controller.UIManager.DestroyWin("MainBottomWin");
        UI.Controller.UIManager.DestroyWin("SkillWin");
        BattleInfoWinController battleInfoControler = UI.Controller.UIManager.GetControler<BattleInfoWinController>();
        battleInfoControler.bossId = bossID;
        battleInfoControler.nowBossType = BattleInfoDefine.BossType.OFFERBOSS;
        UI.Controller.UIManager.CreateWin("BattleInfoWin", false);
        GameFightMgr.GetHeroCreateMgr().ResetHero();
        // Enters "level_boss" before any figures are placed, so they are created for that level.
        GameFightMgr.GetLevelMgr().EnterLevel("level_boss");
        // The loop starts at 1, so team slot 0 gets no idle figure. Member i goes to boss hero
        // position i-1: a team of 4 fills positions 0 to 2. Each figure faces the enemy manager's
        // transform at scale 0.75.
        List<HeroData.HeroCell> curTeam = new List<HeroData.HeroCell>(GameDataMgr.HERO_DATA_MGR.GetCurrentTeam());
        for (int i = 1; i < curTeam.Count; ++i)
        {
            Transform tfTarget = GameFightMgr.GetBossHeroPos()[i-1];
            initBattleIdleObject(curTeam[i].Config.key, tfTarget, GameFightMgr.GetEnemyCreateMgr().transform, 0.75f);
        }
        // The challenge enemy is created after the team figures.
        initEnemyObject(bossID, eEnemyType.offer);
        GameFightMgr.RemoveDropLayer();
        // Called by name; it restores AIStop to false.
        Invoke("delayStartBattleFight", 2.6f);
    }

    /// <summary>
    /// 延时开启战斗
    /// </summary>
    private void delayStartBattleFight()
    {
        GameFightMgr.GetMgr().AIStop = false;
    }
    /// <summary>
    /// 创建竞技场后的新英雄形象
    /// </summary>
    /// <param name="dictID"></param>
    /// <param name="posTrans"></param>
    /// <returns></returns>
    private void initBattleEnemyObject(string dictID, Transform posTrans, EnemyData fightData, float fScale = 1.15f)
    {
        // Uses the world position of posTrans directly. Unlike initEnemyObject, no nav agent or
        // physics is added.
        GameObject goPlayer = new GameObject(dictID);
        goPlayer.transform.position = posTrans.position;
        SetParent(goPlayer.transform);
        if ((QualitySettings.GetQualityLevel() >= 1) || (GameFightMgr.F_FPS > 20))
        {
            addShadowObject(goPlayer.transform);
        }
        // The model ID doubles as the object name passed to OnCreateEnemyEvent.
        Utils.Singleton<PlayerManager>.getInstance().createModel(dictID, (pModelObject) => { OnCreateEnemyEvent(pModelObject, fightData, goPlayer.transform, dictID, fScale); }, 1);
    }

    /// <summary>
    /// 创建竞技场后的新英雄形象
    /// </summary>
    /// <param name="dictID"></param>
    /// <param name="posTrans"></param>
    /// <returns></returns>
    private void initBattleIdleObject(string dictID, Transform posTrans, Transform lookAt, float fScale = 0.75f)
    {
        // Idle figures get no shadow, nav agent or physics, only a holder at posTrans's world
        // position.
        GameObject goPlayer = new GameObject(dictID);
        goPlayer.transform.position = posTrans.position;
        SetParent(goPlayer.transform);
        Utils.Singleton<PlayerManager>.getInstance().createModel(dictID, (pModelObject) => { OnCreateIdleEvent(pModelObject, lookAt, goPlayer.transform, dictID, fScale); }, 1);
    }
    /// <summary>
    /// 使用路径动画时的角色预览
    /// </summary>
    /// <param name="pModelObject"></param>
    /// <param name="tfTarget"></param>
    /// <param name="lookAt"></param>
    /// <param name="strName"></param>
    /// <param name="fScale"></param>
    private void OnCreateIdleEvent(Model pModelObject,  Transform lookAt, Transform tfTarget, string strName, float fScale)
    {
        // Puts the model under the holder with zeroed local rotation and position, applies scale
        // and outline, and turns it toward lookAt when given. IdleObjectAI then plays animation
        // 701 after a delay.
        GameObject ModelObj = pModelObject.ModelRootObj;
        ModelObj.name = strName;
        ModelObj.transform.parent = tfTarget;
        ModelObj.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        ModelObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        float newScale = fScale;
        ModelObj.transform.localScale = new Vector3(newScale, newScale, newScale);
        SetModelMat(pModelObject, "Custom/BattlePlayerOutline");
        if (lookAt != null)
        {
            ModelObj.transform.LookAt(lookAt);
        }
        IdleObjectAI behaviour = tfTarget.gameObject.AddComponent<IdleObjectAI>();
        behaviour.MyHeroModel = pModelObject;
        behaviour.DelayPlayAnimation(701);//701胜利动作
    }

    #endregion

    /// <summary>
    /// 创建模型后的相关处理
    /// </summary>
    /// <param name="pModelObject"></param>
    /// <param name="fightData"></param>
    /// <param name="tfTarget"></param>
    /// <param name="strName"></param>
    private void OnCreateEnemyEvent(Model pModelObject, EnemyData fightData, Transform tfTarget, string strName, float fScale)
    {
        // Named "Model" regardless of strName.
        GameObject ModelObj = pModelObject.ModelRootObj;
        ModelObj.name = "Model";
        ModelObj.transform.parent = tfTarget;
        ModelObj.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        ModelObj.transform.localPosition = new Vector3(0f, 0f, 0f);

        float newScale = fScale;
        ModelObj.transform.localScale = new Vector3(newScale, newScale, newScale);
        SetModelMat(pModelObject, "Custom/BattlePlayerOutline");

        EnemyAI behaviour = tfTarget.gameObject.AddComponent<EnemyAI>();
        
        //敌人等级和头顶血条
        behaviour.IsBoss = _bossFight;
        // The HUD's existing scale is multiplied by fScale; at the default 1.15, a HUD of scale 1
        // becomes 1.15.
        behaviour.SetHUDObject(UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddEnemyHUD(tfTarget));
        behaviour.HUDObj.transform.localScale = new Vector3(fScale * behaviour.HUDObj.transform.localScale.x
            , fScale * behaviour.HUDObj.transform.localScale.y, fScale * behaviour.HUDObj.transform.localScale.z);

        behaviour.NumberObj = UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddFlyNumber(tfTarget);
        behaviour.NumberParent = behaviour.NumberObj.gameObject;
        behaviour.ObjScale = fScale;
        behaviour.ModelObj = pModelObject;
        // Each enemy gets the current counter value, which is then incremented, so values rise 0,
        // 1, 2 until KillAllEnemy(true) resets them.
        behaviour._priority = _meshAgentPriority;
        behaviour.initFightData(fightData);
        _meshAgentPriority++;

        // The battle enemy enters fight mode immediately; the fight itself still waits on AIStop.
        behaviour.FightMode();
    }


    #region BOSS战


    /// <summary>
    /// 创建BOSS(bossList里创建BOSS出来战斗, BOSS杀死主角需要换场景, 重新开启这些离线攻防的数据)
    /// </summary>
    public void CallBossFight()
    {
        // Set before the cleanup so no normal spawn slips in during the 0.5 s delay.
        _bossFight = true;

        CleanFightArea();
        Utils.Singleton<GameSceneManager>.getInstance().ChangeBGM("Sounds/bgm_boss_02");
        // Fight time restarts at 0 for the boss.
        GameFightMgr.GetMgr().FightTime = 0;
        int boosLevel = GameDataMgr.PLAYER_DATA.GetBossRealLevel();
        UI.Controller.UIManager.DestroyWin("MainTopWin");
        UI.Controller.UIManager.DestroyWin("MainWin");
        UI.Controller.UIManager.DestroyWin("MainBottomWin");
        // The boss level, as a string, is both the window's bossId and the boss config key used in
        // delayCallBoss.
        UI.Controller.UIManager.GetControler<BattleInfoWinController>().bossId = boosLevel.ToString();
        UI.Controller.UIManager.CreateWin("BattleInfoWin", false);
        GameFightMgr.GetHeroCreateMgr().ResetHero();
        // The boss is created 0.5 s later, by name.
        Invoke("delayCallBoss", 0.5f);

    }

    /// <summary>
    /// 延时创建BOSS
    /// </summary>
    private void delayCallBoss()
    {
        // The level is read again here, not carried over from CallBossFight.
        int boosLevel = GameDataMgr.PLAYER_DATA.GetBossRealLevel();
        // Clears a second time, killing any EnemyAI that finished loading during the delay.
        // Enemies whose models arrive later are killed by OnCreateModelEventHandle because
        // _bossFight is set.
        CleanFightArea();
        GameFightMgr.RemoveDropLayer();
        initEnemyObject(boosLevel.ToString(), eEnemyType.boss);
    }
    #endregion

    #region 根据ID获取敌人数值处理类
    /// <summary>
    /// Copies the config row field by field. HP starts equal to hero_power, AttackSpeed is fixed at
    /// 1, and the three skill IDs are added as strings before SaveData. The two getters below
    /// follow the same mapping for the other config types.
    /// </summary>
    private EnemyData getNormalEnemyFightData(NormalCopyMonsterConfigItem monsterCfg)
    {
        EnemyData fightData = new EnemyData();
        fightData.Fight = monsterCfg.hero_power;
        fightData.Hurt_Prop = monsterCfg.hero_prop;
        fightData.HP = fightData.Fight;
        fightData.AttackInterval = monsterCfg.atk_time;
        fightData.AttackSpeed = 1;
        fightData.Level = monsterCfg.hero_lvl;
        fightData.DefLv = monsterCfg.armor;
        fightData.DodgeLv = monsterCfg.dodge;
        fightData.CritLv = monsterCfg.crit;
        fightData.PhyExtra = monsterCfg.physical;
        fightData.WaterExtra = monsterCfg.water_atk;
        fightData.FireExtra = monsterCfg.fire_atk;
        fightData.WindExtra = monsterCfg.wind_atk;
        fightData.DWaterExtra = monsterCfg.water_res;
        fightData.DFireExtra = monsterCfg.fire_res;
        fightData.DWindExtra = monsterCfg.wind_res;
        fightData.AddSkillItem(monsterCfg.skill_1.ToString());
        fightData.AddSkillItem(monsterCfg.skill_2.ToString());
        fightData.AddSkillItem(monsterCfg.skill_3.ToString());
        fightData.SaveData();
        return fightData;
    }
    /// <summary>
    /// Same mapping as getNormalEnemyFightData, for the boss table.
    /// </summary>
    private EnemyData getNormalBossFightData(NormalCopyBossConfigItem monsterCfg)
    {
        EnemyData fightData = new EnemyData();
        fightData.Fight = monsterCfg.hero_power;
        fightData.Hurt_Prop = monsterCfg.hero_prop;
        fightData.HP = fightData.Fight;
        fightData.AttackInterval = monsterCfg.atk_time;
        fightData.AttackSpeed = 1;
        fightData.Level = monsterCfg.hero_lvl;
        fightData.DefLv = monsterCfg.armor;
        fightData.DodgeLv = monsterCfg.dodge;
        fightData.CritLv = monsterCfg.crit;
        fightData.PhyExtra = monsterCfg.physical;
        fightData.WaterExtra = monsterCfg.water_atk;
        fightData.FireExtra = monsterCfg.fire_atk;
        fightData.WindExtra = monsterCfg.wind_atk;
        fightData.DWaterExtra = monsterCfg.water_res;
        fightData.DFireExtra = monsterCfg.fire_res;
        fightData.DWindExtra = monsterCfg.wind_res;
        fightData.AddSkillItem(monsterCfg.skill_1.ToString());
        fightData.AddSkillItem(monsterCfg.skill_2.ToString());
        fightData.AddSkillItem(monsterCfg.skill_3.ToString());
        fightData.SaveData();
        return fightData;
    }
    /// <summary>
    /// Same mapping as getNormalEnemyFightData, for the challenge-copy table.
    /// </summary>
    private EnemyData getOfferBossFightData(ChallengeCopyMonsterConfigItem monsterCfg)
    {
        EnemyData fightData = new EnemyData();
        fightData.Fight = monsterCfg.hero_power;
        fightData.Hurt_Prop = monsterCfg.hero_prop;
        fightData.HP = fightData.Fight;
        fightData.AttackInterval = monsterCfg.atk_time;
        fightData.AttackSpeed = 1;
        fightData.Level = monsterCfg.hero_lvl;
        fightData.DefLv = monsterCfg.armor;
        fightData.DodgeLv = monsterCfg.dodge;
        fightData.CritLv = monsterCfg.crit;
        fightData.PhyExtra = monsterCfg.physical;
        fightData.WaterExtra = monsterCfg.water_atk;
        fightData.FireExtra = monsterCfg.fire_atk;
        fightData.WindExtra = monsterCfg.wind_atk;
        fightData.DWaterExtra = monsterCfg.water_res;
        fightData.DFireExtra = monsterCfg.fire_res;
        fightData.DWindExtra = monsterCfg.wind_res;
        fightData.AddSkillItem(monsterCfg.skill_1.ToString());
        fightData.AddSkillItem(monsterCfg.skill_2.ToString());
        fightData.AddSkillItem(monsterCfg.skill_3.ToString());
        fightData.SaveData();
        return fightData;
    }
    #endregion



    /// <summary>
    /// 添加到父节点
    /// </summary>
    /// <param name="tfTarget"></param>
    private void SetParent(Transform tfTarget)
    {
        // A null transform is ignored.
        if (tfTarget == null)
        {
            return;
        }
        // Parenting keeps the child's world position.
        tfTarget.parent = transform;
    }


    #region 怪物相关

    /// <summary>
    /// 设置描边材质
    /// </summary>
    /// <param name="modelData"></param>
    public void SetModelMat(Model modelData, string shaderStr = "Custom/BattlePlayerOutline")
    {
        // Outline colour is always black.
        Color color = Color.black;

        Shader shader = Shader.Find(shaderStr);
        modelData.setShader(shader);
        foreach (SkinnedMeshRenderer render in modelData.ModelRootObj.GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            // Reading materials gives each renderer its own material instances, so these settings
            // do not change shared materials.
            foreach (Material m in render.materials)
            {
                // Outline width is 0.0025 on every material of every skinned renderer.
                m.SetFloat("_Outline", 0.0025f);
                m.SetColor("_OutlineColor", color);
            }
        }

    }

    #endregion


    /// <summary>
    /// 增加导航控制组件
    /// </summary>
    /// <param name="tfTarget"></param>
    private void AddNavMeshAgent(Transform tfTarget)
    {
        // An existing agent is left untouched, with its current settings.
        NavMeshAgent navComponent = tfTarget.GetComponent<NavMeshAgent>();
        if (navComponent != null)
        {
            return;
        }
        int navAreaIndex = NavMesh.GetAreaFromName("NavMesh");
        navComponent = tfTarget.gameObject.AddComponent<NavMeshAgent>();

        navComponent.baseOffset = -0.02f;
        // The agent radius (1.25 − 0.3 = 0.95) is smaller than the trigger radius (1.25 + 0.15 =
        // 1.4).
        navComponent.radius = _roleRadius - 0.3f;
        navComponent.height = 2.5f;
        navComponent.acceleration = 50f;
        navComponent.speed = 8f;
        navComponent.angularSpeed = 240f;
        navComponent.stoppingDistance = 0.2f;
        navComponent.autoBraking = true;
        // 0 is Unity's most important avoidance priority, so these agents are the least likely to
        // give way.
        navComponent.avoidancePriority = 0;
        navComponent.obstacleAvoidanceType = ObstacleAvoidanceType.LowQualityObstacleAvoidance;

    }

    /// <summary>
    /// 增加物理控制组件
    /// </summary>
    /// <param name="tfTarget"></param>
    private void AddPhysicsComponent(Transform tfTarget)
    {
        // Returns early when a capsule already exists, in which case no Rigidbody is added either.
        CapsuleCollider capsColl = tfTarget.GetComponent<CapsuleCollider>();
        if (capsColl != null)
        {
            return;
        }
        capsColl = tfTarget.gameObject.AddComponent<CapsuleCollider>();
        capsColl.radius = _roleRadius + 0.15f;
        capsColl.height = 2.5f;
        // A trigger with a kinematic-free Rigidbody lets trigger events fire against the spawner
        // without physical pushing or gravity.
        capsColl.isTrigger = true;
        Rigidbody ridigComponent = tfTarget.gameObject.AddComponent<Rigidbody>();
        ridigComponent.mass = 100f;
        ridigComponent.useGravity = false;
    }

    /// <summary>
    /// 创建模型后的相关处理
    /// </summary>
    /// <param name="pModelObject"></param>
    /// <param name="fightData"></param>
    /// <param name="bossScale"></param>
    private void OnCreateModelEventHandle(Model pModelObject, EnemyData fightData, float bossScale, Transform tfTarget, string strName)
    {
        // Attaches the loaded model to the holder and wires up EnemyAI for the normal and boss
        // paths.
        GameObject ModelObj = pModelObject.ModelRootObj;
        ModelObj.name = strName;
        ModelObj.transform.parent = tfTarget;
        ModelObj.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        ModelObj.transform.localPosition = new Vector3(0f, 0f, 0f);

        float newScale = bossScale;
        ModelObj.transform.localScale = new Vector3(newScale, newScale, newScale);
        // Uses the "Custom/NLitTextureColor" shader. The outline properties are still set
        // afterwards.
        SetModelMat(pModelObject, "Custom/NLitTextureColor");

        EnemyAI behaviour = tfTarget.gameObject.AddComponent<EnemyAI>();
        // The boss flag comes from the name chosen in initEnemyObject.
        behaviour.IsBoss = strName.Equals("boss");
        
        // Without a battle window component, the enemy gets no HUD and NumberObj stays unset.
        if (UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent != null)
        {
            behaviour.SetHUDObject(UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddEnemyHUD(tfTarget));

            behaviour.NumberObj = UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddFlyNumber(tfTarget);
            behaviour.NumberParent = behaviour.NumberObj.gameObject;
        }
        behaviour.ModelObj = pModelObject;
        behaviour.ObjScale = bossScale;
        behaviour._priority = _meshAgentPriority;
        behaviour.initFightData(fightData);
        _meshAgentPriority++;
        // A normal enemy whose model finished after a boss fight began dies at once, without
        // reset, so it never joins the boss fight.
        if (_bossFight && strName.Equals("enemy"))
        {
            behaviour.DoDeath(false);
        }
    }

    #region 监听是否创建结束
    /// <summary>
    /// Boss战斗的时候小怪出生到碰撞范围内的玩家身上, 监听怪物碰撞到身上后, 要去掉连续创建协程程序并结束创建
    /// </summary>
    /// <param name="other"></param>
    void OnTriggerEnter(Collider other)
    {
        // During boss fights overlaps are ignored. Otherwise an EnemyAI body overlapping this
        // object's trigger pauses spawning until it leaves.
        if (_bossFight)
        {
            return;
        }
        EnemyAI enAi = other.gameObject.GetComponent<EnemyAI>();
        if (enAi != null)
        {
            StopCreate = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (_bossFight)
        {
            return;
        }
        // Leaving clears StopCreate even if another enemy still overlaps.
        EnemyAI enAi = other.gameObject.GetComponent<EnemyAI>();
        if (enAi != null)
        {
            StopCreate = false;
        }
    }
    #endregion

}
