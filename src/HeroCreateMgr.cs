/*
 * Spawns and runs the player's battle hero. OnEnable reads the fight data and, 0.3 s later, builds
 * a holder and requests its model asynchronously; the model callback then adds the HUD and number
 * widget and starts the timed attack loop. The loop runs on Invoke timers called by name: fightAI
 * plays attack clip 301, doFight lands the hit at the clip's hit event, and CallAnimationEnd
 * schedules the next fightAI one AttackInterval later. Hits arrive through ShowBeAttack and can
 * lead to death, then revival or a lost boss fight. PlayerSkill methods apply timed buffs that
 * their handle methods undo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroCreateMgr : MonoBehaviour
{
    /// <summary>
    /// Default id until initFightData copies the fight data's DicID; it names the holder object and
    /// selects the model to load.
    /// </summary>
    private int _objDictID = 30001;
    public RoleData _fightData;
    /// <summary>
    /// Battle positions collected on the first PlayerSkill_3 cast and reused by later casts;
    /// cleared on teardown so a rebuilt hero collects them again.
    /// </summary>
    private List<Transform> _fightTrans = new List<Transform>();
    public player.Model MyHeroModel;
    public GameObject HUDObj;
    public battleClient.number.BattleNumberGroupMono NumberObj;
    public bool IsDeath;
    private GameObject _goPlayer;
    private EnemyAI _targetEnemy;
    private List<player.ModelAnimationEventData> _animationEventDatas;
    /// <summary>
    /// Hit event of attack clip 301, found by prepareToFight; fightAI divides its time by
    /// AttackSpeed to time doFight.
    /// </summary>
    private player.ModelAnimationEventData _fightAniEvent;
    /// <summary>
    /// End event of clip 301; its scaled time decides when CallAnimationEnd closes the swing.
    /// </summary>
    private player.ModelAnimationEventData _endAniEvent;

    /// <summary>
    /// Ticks fired by the running PlayerSkill_3 barrage; nonzero means a barrage is in progress and
    /// a new cast is refused.
    /// </summary>
    private int _skill3LastTimes = 0;
    /// <summary>
    /// Barrage length: 6 ticks at 0.5 s each, about 3 seconds.
    /// </summary>
    private int _maxSkillTimes = 6;
    /// <summary>
    /// Attack interval and speed as read by initFightData; skill1Handle restores these after the
    /// temporary boost.
    /// </summary>
    private float _oldFightInterval = 0f;
    private float _oldFightSpeed = 0f;

    /// <summary>
    /// Values above 1 (PlayerSkill_4 sets 1.5) enable the extra boss drop roll in doFight.
    /// </summary>
    public float DropPercent = 1f;

    /// <summary>
    /// Binds to the shared hero fight data and routes its hit notifications to ShowBeAttack. Must
    /// run before createHero, whose object name and model id come from _objDictID.
    /// </summary>
    private void initFightData()
    {
        _fightData = GameDataMgr.HERO_DATA_MGR.HeroFightData;
        _fightData.ShowBeAttack = this.ShowBeAttack;

        _objDictID = _fightData.DicID;

        _oldFightInterval = _fightData.AttackInterval;
        _oldFightSpeed = _fightData.AttackSpeed;
    }

    /// <summary>
    /// Stops every attack-loop and buff timer, then destroys the holder, HUD, number widget, model
    /// and aura so the next OnEnable builds them afresh.
    /// </summary>
    void OnDisable()
    {
        IsDeath = true;
        CancelInvoke("BuffHandle");
        CancelInvoke("fightAI");
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");
        _fightData = null;
        if (_goPlayer != null)
        {
            UnityEngine.Object.Destroy(_goPlayer);
        }
        _goPlayer = null;
        if (HUDObj != null)
        {
            UnityEngine.Object.Destroy(HUDObj);
        }
        HUDObj = null;
        if (NumberObj != null)
        {
            UnityEngine.Object.Destroy(NumberObj.gameObject);
        }
        else
        {
            Debug.LogError("Number is Null");
        }
        NumberObj = null;
        if (MyHeroModel != null)
        {
            MyHeroModel.destroy();
        }
        MyHeroModel = null;
        _fightTrans.Clear();
        Transform effectTrans = transform.Find("heroEffect");
        if (effectTrans != null)
            NGUITools.Destroy(effectTrans.gameObject);
    }

    /// <summary>
    /// Same teardown as OnDisable, but reloads the fight data and rebuilds at once, without the 0.3
    /// s delay. IsDeath stays true until the new model callback clears it.
    /// </summary>
    public void ChangeHero()
    {
        IsDeath = true;
        CancelInvoke("BuffHandle");
        CancelInvoke("fightAI");
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");
        _fightData = null;
        // Read before createHero so the new DicID names the holder and picks the model.
        initFightData();
        if (_goPlayer != null)
        {
            UnityEngine.Object.Destroy(_goPlayer);
        }
        _goPlayer = null;
        if (HUDObj != null)
        {
            UnityEngine.Object.Destroy(HUDObj);
        }
        HUDObj = null;
        if (NumberObj != null)
        {
            UnityEngine.Object.Destroy(NumberObj.gameObject);
        }
        else
        {
            Debug.LogError("Number is Null");
        }
        NumberObj = null;
        if (MyHeroModel != null)
        {
            MyHeroModel.destroy();
        }
        MyHeroModel = null;
        _fightTrans.Clear();

        createHero();
    }

    void OnEnable()
    {
        IsDeath = false;
        initFightData();
        // IsDeath is already false here, while the model, HUD and attack loop only exist after the
        // model callback.
        Invoke("createHero", 0.3f);
    }

    void SetParent(Transform tfTarget)
    {
        if (tfTarget == null)
        {
            return;
        }
        tfTarget.parent = transform;
    }

    /// <summary>
    /// Creates the holder at this object's position, parents it here and adds a shadow, then
    /// requests the model; the rest of the setup happens in OnCreateModelEventHandle once the model
    /// arrives.
    /// </summary>
    void createHero()
    {
        _goPlayer = new GameObject(_objDictID.ToString());
        _goPlayer.transform.localPosition = transform.localPosition;
        // Assigning the parent keeps the world position set just before.
        SetParent(_goPlayer.transform);
        if (QualitySettings.GetQualityLevel() >= 0)
        {
            addShadowObject();
        }

        // The lambda reads _goPlayer when it runs, not when it is registered, so the model
        // attaches to whichever holder exists at that moment.
        Utils.Singleton<player.PlayerManager>.getInstance().createModel(_objDictID.ToString(), delegate (player.Model model) {
            this.OnCreateModelEventHandle(model, _objDictID.ToString(), _goPlayer.transform, string.Empty);
        }, 1, false, null, new string[0]);
    }

    /// <summary>
    /// Adds at most one projector named Shadow, 3 units above the holder and turned 90 degrees on X
    /// to face down; ignoreLayers masks out every layer except Ground, so the shadow lands only on
    /// the ground.
    /// </summary>
    void addShadowObject()
    {
        if (_goPlayer.transform.Find("Shadow") != null)
        {
            return;
        }
        GameObject shadow = new GameObject("Shadow");
        if (shadow != null)
        {
            shadow.name = "Shadow";
            shadow.transform.parent = _goPlayer.transform;
            shadow.transform.localPosition = new Vector3(0f, 3f, 0f);
            shadow.transform.localEulerAngles = new Vector3(90f, 0f, 0f);
            Projector projector = shadow.AddComponent<Projector>();
            if (projector != null)
            {
                projector.nearClipPlane = 1.2f;
                projector.farClipPlane = 4f;
                projector.fieldOfView = 20f;
                projector.material = Resources.Load("Materials/PlayerShadow") as Material;
                projector.ignoreLayers = ~(1 << LayerMask.NameToLayer("Ground"));
            }
        }
    }
    /// <summary>
    /// Model callback: puts the model at the holder's origin at 1.15 scale, applies the outline and
    /// faces the enemy side, then starts the first attack after one AttackInterval via
    /// prepareToFight and the once-per-second buff tick.
    /// </summary>
    void OnCreateModelEventHandle(player.Model pModelObject, string idPlayer, Transform tfTarget, string strName)
    {
        MyHeroModel = pModelObject;
        GameObject goModel = pModelObject.ModelRootObj;
        goModel.name = "Model";
        goModel.transform.parent = tfTarget;
        goModel.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        goModel.transform.localPosition = new Vector3(0f, 0f, 0f);
        goModel.transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
        SetModelMat(pModelObject);
        goModel.transform.LookAt(GameFightMgr.GetEnemyCreateMgr().transform);

        HUDObj = UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddHeroHUD(tfTarget);
        Invoke("prepareToFight", _fightData.AttackInterval);
        InvokeRepeating("BuffHandle", 0, 1);
        // Fills the health bar now; with null data no number is shown, so NumberObj, assigned just
        // below, is not needed yet.
        UpdateObjHUD(null);

        NumberObj = UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddFlyNumber(tfTarget);
        IsDeath = false;

        // The aura depends on the phase of the first hero in the current team.
        SetHeroEffect(GameDataMgr.HERO_DATA_MGR.GetCurrentTeam()[0].phase);
    }

    /// <summary>
    /// Ticked every second by InvokeRepeating; skipped while dead or after the fight data is
    /// released.
    /// </summary>
    public void BuffHandle()
    {
        if (_fightData != null && !IsDeath)
        {
            _fightData.buffUpdate();
        }
    }

    /// <summary>
    /// Finds the hit event named 10000 and the end event named end on clip 301; if a name repeats,
    /// the later entry wins. Without a model it returns and the attack loop never starts.
    /// </summary>
    void prepareToFight()
    {
        if (MyHeroModel == null)
        {
            return;
        }
        _animationEventDatas = MyHeroModel.getAnimEvents(301);
        for (int i = 0; i < _animationEventDatas.Count; i++)
        {
            player.ModelAnimationEventData eventItem = _animationEventDatas[i];
            if (eventItem.strEventName == "10000")
            {
                _fightAniEvent = _animationEventDatas[i];
            }
            else if (_animationEventDatas[i].strEventName == "end")
            {
                _endAniEvent = _animationEventDatas[i];
            }
        }
        Invoke("fightAI", _fightData.AttackInterval);
    }

    /// <summary>
    /// Switches the model to the outline shader and sets a thin black outline. Reading
    /// renderer.materials yields per-renderer material instances, so the change stays on this
    /// model.
    /// </summary>
    void SetModelMat(player.Model modelData)
    {
        Color outlineColor = Color.black;

        Shader playerOutInShader = Shader.Find("Custom/BattlePlayerOutline");

        modelData.setShader(playerOutInShader);

        SkinnedMeshRenderer[] skinmeshs = modelData.ModelRootObj.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer s in skinmeshs)
        {
            Material[] mats = s.materials;
            foreach (Material mat in mats)
            {
                mat.SetFloat("_Outline", 0.0025f);

                mat.SetColor("_OutlineColor", outlineColor);

            }
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
        }
    }

    /// <summary>
    /// Moves the trailing before_exp bar to the previous fill and exp_bg to the new HP ratio, e.g.
    /// 250 of 1000 HP gives 0.25; zero or negative HP gives 0.
    /// </summary>
    public void UpdateObjHUD(FightTempData tempData = null)
    {
        if (HUDObj == null)
        {
            return;
        }
        HUDObj.SetActive(true);
        float oldRate = HUDObj.transform.Find("exp_bg").GetComponent<UISlider>().value;
        float currentRate = _fightData.GetCurrentHP() <= 0 ? 0 : ((float)_fightData.GetCurrentHP() / (float)_fightData.GetMaxHP());
        HUDObj.transform.Find("exp_bg").GetComponent<UISlider>().value = currentRate;
        HUDObj.transform.Find("before_exp").GetComponent<UISlider>().value = oldRate;
        if (tempData != null)
        {
            // Outside a boss fight only damage above 0 shows a number, so a 0-damage miss appears
            // only in boss fights; nonzero damage uses damageProp cast to the number type.
            if (GameFightMgr.GetEnemyCreateMgr()._bossFight || tempData.damage > 0)
            {
                NumberObj.addNumber(tempData.damage, tempData.damage == 0 ? battleClient.number.ENumberType.eMiss : (battleClient.number.ENumberType)tempData.damageProp);
                if (tempData.skillID != 0)
                    UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowSkillInfo(tempData.skillID, HUDObj);
            }
        }

        tempData = null;
    }

    /// <summary>
    /// Adds the hit-flash component on first use and reuses it afterwards.
    /// </summary>
    private void beAttackEffect()
    {
        BeHitEffect bheComp = MyHeroModel.ModelRootObj.GetComponent<BeHitEffect>();
        if (bheComp == null)
        {
            bheComp = MyHeroModel.ModelRootObj.AddComponent<BeHitEffect>();
            bheComp._modelData = MyHeroModel;
        }
        bheComp.onNormalHitted();
    }
    /// <summary>
    /// Hit callback set on the fight data by initFightData. HP at or below 0 kills the hero; a
    /// dizzy hero freezes its animation, and fightAI and CallAnimationEnd also check isDizzy.
    /// </summary>
    public void ShowBeAttack(FightTempData tempData)
    {
        UpdateObjHUD(tempData);
        if (_fightData.GetCurrentHP() <= 0)
        {
            DoDeath();
        }
        else if (_fightData.isDizzy)
        {
            MyHeroModel.stopAnimation();
        }
    }

    /// <summary>
    /// Stops all loops and plays death clip 601. In a boss fight the battle is lost with no
    /// revival; otherwise Relife runs after 3 s.
    /// </summary>
    public void DoDeath()
    {
        IsDeath = true;
        CancelInvoke("BuffHandle");
        CancelInvoke("fightAI");
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");
        MyHeroModel.playAnimation(601, WrapMode.Once, 1f);
        if (GameFightMgr.GetEnemyCreateMgr()._bossFight)
        {
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.OnFightLose();
        }
        else
        {
            Invoke("Relife", 3);
        }
    }

    /// <summary>
    /// Also cancels a pending revival before reviving at once, so Relife does not run a second time
    /// later.
    /// </summary>
    public void ResetHero()
    {
        CancelInvoke("Relife");
        CancelInvoke("BuffHandle");
        CancelInvoke("fightAI");
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");
        Relife();
    }

    /// <summary>
    /// Restores the fight data, ends all skill buffs, refreshes the HUD and restarts the attack
    /// loop and buff tick. DoDeath and ResetHero cancel BuffHandle first, since InvokeRepeating
    /// would otherwise add a second repeating tick.
    /// </summary>
    public void Relife()
    {
        if (_fightData != null)
        {
            _fightData.Relife();
            CloseSkillEffect();
        }
        UpdateObjHUD(null);
        IsDeath = false;
        if (MyHeroModel != null)
        {
            MyHeroModel.playAnimation(player.Model.IDLE, WrapMode.Once, 1f);
        }
        if (_fightData != null)
            Invoke("fightAI", _fightData.AttackInterval);
        InvokeRepeating("BuffHandle", 0, 1);
    }

    /// <summary>
    /// Runs at the hit frame of the attack clip. It resolves damage against the first living enemy
    /// through the fight data and shows the skill name if one triggered.
    /// </summary>
    void doFight()
    {
        EnemyAI attackEnemy = findCanAttackEnemy();
        if (attackEnemy != null && attackEnemy.ModelObj != null)
        {
            UtilTools.PlaySoundEffect("Sounds/hit");

            // Range(0, 10000) yields 0 to 9999, and values 3501 to 9999 pass, about 65% per hit
            // while DropPercent is raised.
            if (attackEnemy.IsBoss && DropPercent > 1 && UnityEngine.Random.Range(0, 10000) > 3500)
            {
                attackEnemy.deathDrop();
            }

            FightTempData temp = _fightData.DoFight(attackEnemy._fightData);
            if (temp.skillID != 0)
                UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowSkillInfo(temp.skillID, HUDObj);
        }
    }
    /// <summary>
    /// Returns the first enemy in list order that exists, has a model and is alive, or null, so the
    /// hero always targets the front of the list.
    /// </summary>
    EnemyAI findCanAttackEnemy()
    {
        if (GameFightMgr.GetFightEnemys().Count == 0)
        {
            return null;
        }
        for (int i = 0; i < GameFightMgr.GetFightEnemys().Count; i++)
        {
            if (GameFightMgr.GetFightEnemys()[i] != null && GameFightMgr.GetFightEnemys()[i].ModelObj != null && !GameFightMgr.GetFightEnemys()[i].IsDeath)
            {
                return GameFightMgr.GetFightEnemys()[i];
            }
        }
        return null;
    }

    /// <summary>
    /// One step of the attack loop. If the hero can attack, it turns to the target and plays clip
    /// 301 at AttackSpeed; otherwise it goes straight to CallAnimationEnd, which keeps the loop
    /// alive by rescheduling fightAI.
    /// </summary>
    void fightAI()
    {
        EnemyAI attackEnemy = findCanAttackEnemy();
        if (!IsDeath && !GameFightMgr.GetMgr().AIStop && attackEnemy != null && attackEnemy.ModelObj != null && !_fightData.isDizzy)
        {
            attackEnemy.UpdateObjHUD(null);
            MyHeroModel.ModelRootObj.transform.LookAt(attackEnemy.transform);
            // Timers left from an earlier swing are dropped, so one swing cannot land twice.
            CancelInvoke("doFight");
            CancelInvoke("CallAnimationEnd");
            MyHeroModel.stopAnimation();
            MyHeroModel.playAnimation(301, WrapMode.Once, _fightData.AttackSpeed);
            // Event times are at normal speed and shrink with speed: a hit event at 0.6 s with
            // AttackSpeed 1.5 fires after 0.4 s. Relies on prepareToFight having found both
            // events.
            float fTime = _fightAniEvent.fTime / _fightData.AttackSpeed;
            float fTimeEnd = _endAniEvent.fTime / _fightData.AttackSpeed;
            Invoke("doFight", fTime);
            Invoke("CallAnimationEnd", fTimeEnd);
        }
        else
        {
            CallAnimationEnd();
        }
    }

    /// <summary>
    /// Ends a swing: idles unless dizzy and, if alive, schedules the next fightAI one
    /// AttackInterval later. While dead it returns, and the loop stays stopped until Relife
    /// restarts it.
    /// </summary>
    public void CallAnimationEnd()
    {
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");

        if (_fightData == null)
            return;
        if (!_fightData.isDizzy)
        {
            MyHeroModel.playAnimation(player.Model.IDLE, WrapMode.Loop, 1);

        }
        if (IsDeath)
        {
            return;
        }
        Invoke("fightAI", _fightData.AttackInterval);
    }

    /// <summary>
    /// Attack boost for 5 s: addFight is a percentage, so 200 gives a factor of 2, halving
    /// AttackInterval (1.0 to 0.5) and doubling AttackSpeed. A second cast within 5 s divides the
    /// already shortened interval again, and the first cast's skill1Handle still restores the
    /// load-time values.
    /// </summary>
    public void PlayerSkill_1(int addFight)
    {
        if (_fightData != null && !IsDeath)
        {
            string buffID = "I" + _fightData.DicID.ToString();
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(SkillConfig.skill1Data.title, -1, 5, buffID);
            _fightData.PSkill_1Extra = addFight / 100f;
            _fightData.AttackInterval /= _fightData.PSkill_1Extra;
            _fightData.AttackSpeed *= _fightData.PSkill_1Extra;
            // The pending fightAI is replaced so the new interval applies right away.
            CancelInvoke("fightAI");
            Invoke("fightAI", _fightData.AttackInterval);
            Invoke("skill1Handle", 5);
        }
    }
    /// <summary>
    /// Sets the vampire factor to 0.3 for 8 s and shows its effect.
    /// </summary>
    public void PlayerSkill_2Vampire()
    {
        if (_fightData != null && !IsDeath)
        {
            string buffID = "I" + _fightData.DicID.ToString();
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(GameText.GetStr("common_hero_skill_0"), -1, 8, buffID);
            effect.EffectObject effObj = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(transform, "Effects/Prefab/effect_208.prefab");
            effObj.setLocalRotation(Quaternion.Euler(33f, 0f, 0f));

            _fightData.PSkill_2Vampire = 0.3f;
            Invoke("skill2Handle", 8);
        }
    }
    /// <summary>
    /// Sets the dodge factor to 1.5 for 8 s and shows its effect.
    /// </summary>
    public void PlayerSkill_2Dodge()
    {
        if (_fightData != null && !IsDeath)
        {
            string buffID = "I" + _fightData.DicID.ToString();
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(GameText.GetStr("common_hero_skill_1"), -1, 8, buffID);
            effect.EffectObject effObj = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(transform, "Effects/Prefab/effect_207.prefab");
            effObj.setLocalRotation(Quaternion.Euler(33f, 0f, 0f));

            _fightData.PSkill_2Dodge = 1.5f;
            Invoke("skill2Handle", 8);
        }
    }
    /// <summary>
    /// Sets the damage factor to 1.5 for 8 s and shows its effect.
    /// </summary>
    public void PlayerSkill_2Damage()
    {
        if (_fightData != null && !IsDeath)
        {
            string buffID = "I" + _fightData.DicID.ToString();
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(GameText.GetStr("common_hero_skill_2"), -1, 8, buffID);
            effect.EffectObject effObj = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(transform, "Effects/Prefab/effect_209.prefab");
            effObj.setLocalRotation(Quaternion.Euler(33f, 0f, 0f));

            _fightData.PSkill_2Damage = 1.5f;
            Invoke("skill2Handle", 8);
        }
    }

    /// <summary>
    /// Replaces the looping aura: any child named heroEffect is destroyed, and a new one is made
    /// only when the phase type reaches HeroEffLimit. Its TransformName lets the next call and
    /// OnDisable find it.
    /// </summary>
    public void SetHeroEffect(int phase)
    {
        Transform effectTrans = transform.Find("heroEffect");
        if (effectTrans != null)
            NGUITools.Destroy(effectTrans.gameObject);

        if (UtilTools.GetPhaseType(phase) >= HeroData.HeroCell.HeroEffLimit)
        {
            effect.EffectObject fxTemp = new effect.EffectObject("Effects/Prefab/effect_214.prefab", true);
            fxTemp.TransformName = "heroEffect";
            fxTemp.setParent(transform);
            fxTemp.Loop = true;
            fxTemp.play();
            fxTemp.SetScale(2);
            fxTemp.SetSpeed(1);
        }
    }

    /// <summary>
    /// Starts a damage barrage unless one is running. Battle positions are collected, and the buff
    /// label shown, only when the cached list is empty.
    /// </summary>
    public void PlayerSkill_3()
    {
        if (_fightData != null && !IsDeath && _skill3LastTimes == 0)
        {
            if (_fightTrans.Count == 0)
            {
                string buffID = "I" + _fightData.DicID.ToString();
                UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(SkillConfig.skill4Data.title, -1, 5, buffID);
                Transform[] leftDis = GameFightMgr.GetLeftFightPos();
                for (int i = 0; i < leftDis.Length; i++)
                {
                    _fightTrans.Add(leftDis[i]);
                }

                Transform[] rightDis = GameFightMgr.GetRightFightPos();
                for (int i = 0; i < rightDis.Length; i++)
                {
                    _fightTrans.Add(rightDis[i]);
                }
            }
            UtilTools.ShakeCamera();
            Invoke("skill3Show", 0.5f);
        }
    }

    /// <summary>
    /// One barrage tick: spawns an impact effect at a random battle position and deals each living
    /// enemy 12% of the hero's current fight value, truncated, e.g. 1234 gives 148. Reschedules
    /// itself every 0.5 s until _maxSkillTimes ticks, then resets the counter and the camera shake.
    /// </summary>
    void skill3Show()
    {
        if (_fightTrans.Count != 0)
        {
            effect.EffectManager eManager = Utils.Singleton<effect.EffectManager>.getInstance();
            float effectRate = UnityEngine.Random.Range(0.8f, 1.3f);
            eManager.addEffect(_fightTrans[UnityEngine.Random.Range(0, _fightTrans.Count - 1)], "Effects/Prefab/effect_301.prefab", false, 20, 1.2f, effectRate);
            for (int i = 0; i < GameFightMgr.GetFightEnemys().Count; i++)
            {
                EnemyAI attackEnemy = GameFightMgr.GetFightEnemys()[i];
                if (attackEnemy.IsDeath || attackEnemy._fightData == null)
                {
                    continue;
                }
                attackEnemy._fightData.BeAttack((int)((float)_fightData.GetCurrentFight() * 0.12f), 0);
            }
        }

        _skill3LastTimes++;
        if (_skill3LastTimes >= _maxSkillTimes)
        {
            _skill3LastTimes = 0;
            UtilTools.ResetCameraShake();
        }
        else
        {
            Invoke("skill3Show", 0.5f);
        }
    }

    /// <summary>
    /// Raises DropPercent to 1.5 for 12 s, enabling the boss drop roll in doFight.
    /// </summary>
    public void PlayerSkill_4()
    {
        if (_fightData != null && !IsDeath)
        {
            string buffID = "I" + _fightData.DicID.ToString();
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowBuffLabel(SkillConfig.skill3Data.title, -1, 12, buffID);
            effect.EffectObject effObj = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(transform, "Effects/Prefab/effect_206.prefab");
            effObj.setLocalRotation(Quaternion.Euler(33f, 0f, 0f));

            DropPercent = 1.5f;
            Invoke("skill4Handle", 12);
        }
    }

    /// <summary>
    /// Restores the load-time interval and speed and reschedules fightAI with them;
    /// CloseSkillEffect also calls it directly.
    /// </summary>
    void skill1Handle()
    {
        if (_fightData != null)
        {
            _fightData.PSkill_1Extra = 1;
            _fightData.AttackInterval = _oldFightInterval;
            _fightData.AttackSpeed = _oldFightSpeed;
            CancelInvoke("fightAI");
            Invoke("fightAI", _fightData.AttackInterval);
        }
    }

    /// <summary>
    /// Returns all three skill-2 factors to neutral together, so it ends every skill-2 buff, not
    /// only the one that scheduled it.
    /// </summary>
    void skill2Handle()
    {
        if (_fightData != null)
        {
            _fightData.PSkill_2Vampire = 0;
            _fightData.PSkill_2Dodge = 1;
            _fightData.PSkill_2Damage = 1;
        }
    }

    /// <summary>
    /// Ends a barrage; a zero counter lets PlayerSkill_3 be cast again.
    /// </summary>
    void skill3Handle()
    {
        _skill3LastTimes = 0;
        UtilTools.ResetCameraShake();
    }

    void skill4Handle()
    {
        DropPercent = 1;
    }

    /// <summary>
    /// Cancels every pending skill timer and applies each reset at once; cancelling skill3Show
    /// stops a barrage midway.
    /// </summary>
    public void CloseSkillEffect()
    {
        CancelInvoke("skill1Handle");
        skill1Handle();
        CancelInvoke("skill2Handle");
        skill2Handle();
        CancelInvoke("skill3Show");
        skill3Handle();
        CancelInvoke("skill4Handle");
        skill4Handle();
    }
}
