/*
 * Drives one battle enemy through three phases. It walks a side's waypoint list, then claims a
 * free slot in that side's fight-state array and walks to the matching fight position. It then
 * repeats a timer-driven attack against the hero. The side comes from _priority parity and selects
 * the left or right arrays in GameFightMgr. In each attack, fightAI schedules doFight and
 * CallAnimationEnd from animation event times, and CallAnimationEnd schedules the next fightAI.
 * Hits arrive through ShowBeAttack, which initFightData hooks into the fight data. Death frees the
 * slot, may spawn drops and destroys the object.
 */
using System.Collections.Generic;
using asset;
using battleClient.number;
using effect;
using player;
using task;
using UI.Controller;
using UnityEngine;
using Utils;

public class EnemyAI : MonoBehaviour
{
    public EnemyData _fightData;

    public Model ModelObj;

    public GameObject HUDObj;

    public BattleNumberGroupMono NumberObj;

    public GameObject NumberParent;

    /// <summary>
    /// An even value selects side 1 (left arrays) and an odd value selects side 0 (right). It is
    /// also copied to the fight data's ObjectIndex, and it decides which of two touching enemies
    /// halts.
    /// </summary>
    public int _priority;

    public bool IsDeath;

    public bool IsBoss;

    public float ObjScale = 1f;

    public NormalCopyMonsterConfigItem MonsterCfg;

    private NavMeshAgent _meshAgent;

    private CapsuleCollider _capCollider;

    private Rigidbody _rigidbody;

    private Vector3 _targetPos;

    /// <summary>
    /// Index into the side's walk positions. runningAI advances it on each arrival until it passes
    /// _maxPosIndex.
    /// </summary>
    private int _targetPosIndex;

    private int _maxPosIndex;

    /// <summary>
    /// True once SetDestination has been issued for the current target, so it is not reissued every
    /// frame. It is cleared on arrival and when fighting starts.
    /// </summary>
    private bool _running;

    /// <summary>
    /// Set while halted behind an enemy with a lower _priority. It is cleared on trigger exit, by
    /// ManualTriggerOut, and when heading to a fight slot.
    /// </summary>
    private bool _isStopping;

    /// <summary>
    /// True while the hero is dead, so the waiting and idle animations are started only on the
    /// transitions.
    /// </summary>
    private bool _isWaitingHero;

    private List<ModelAnimationEventData> _animationEventDatas;

    private ModelAnimationEventData _fightAniEvent;

    private ModelAnimationEventData _endAniEvent;

    /// <summary>
    /// Together with _canEnterFight, this selects the Update phase: walk the waypoints, then reach
    /// a fight slot. When both are false, only the Invoke-driven attack loop runs.
    /// </summary>
    private bool _canRunning = true;

    private bool _canEnterFight = true;

    /// <summary>
    /// Slot claimed in the side's fight-state array, or -1 while none is held. doKill writes 0 back
    /// to it.
    /// </summary>
    private int _targetFightIndex = -1;

    /// <summary>
    /// Reads index 0 of the waypoint array, so that array must not be empty. Bosses move at speed
    /// 5.
    /// </summary>
    private void Start()
    {
        _meshAgent = base.gameObject.GetComponent<NavMeshAgent>();
        _capCollider = base.gameObject.GetComponent<CapsuleCollider>();
        _rigidbody = base.gameObject.GetComponent<Rigidbody>();
        // Last valid waypoint index; for example, 4 waypoints give 3.
        _maxPosIndex = ((getSide() != 1) ? (GameFightMgr.GetRightWalkPos().Length - 1) : (GameFightMgr.GetLeftWalkPos().Length - 1));
        _targetPos = ((getSide() != 1) ? GameFightMgr.GetRightWalkPos() : GameFightMgr.GetLeftWalkPos())[_targetPosIndex].position;
        if (IsBoss && _meshAgent != null)
        {
            _meshAgent.speed = 5f;
        }
        prepareToFight();
    }

    /// <summary>
    /// Installs ShowBeAttack as the hit callback and starts BuffHandle now and then once per
    /// second. DoDeath cancels that repeat.
    /// </summary>
    public void initFightData(EnemyData fightData)
    {
        _fightData = fightData;
        _fightData.ShowBeAttack = ShowBeAttack;
        _fightData.ObjectIndex = _priority;
        InvokeRepeating("BuffHandle", 0f, 1f);
    }

    public void BuffHandle()
    {
        if (_fightData != null && !IsDeath)
        {
            _fightData.buffUpdate();
        }
    }

    /// <summary>
    /// Picks the hit event "10000" and the end event "end" from attack clip 301. fightAI reads
    /// fTime from both events.
    /// </summary>
    private void prepareToFight()
    {
        _animationEventDatas = ModelObj.getAnimEvents(301);
        for (int i = 0; i < _animationEventDatas.Count; i++)
        {
            if (_animationEventDatas[i].strEventName == "10000")
            {
                _fightAniEvent = _animationEventDatas[i];
            }
            else if (_animationEventDatas[i].strEventName == "end")
            {
                _endAniEvent = _animationEventDatas[i];
            }
        }
    }

    public void SetHUDObject(GameObject go)
    {
        HUDObj = go;
    }

    /// <summary>
    /// Skips walking and the slot search: it registers as a fighting enemy and starts the attack
    /// timer without claiming a fight slot.
    /// </summary>
    public void FightMode()
    {
        GameFightMgr.GetFightEnemys().Add(this);
        _running = false;
        _canRunning = false;
        _canEnterFight = false;
        Invoke("fightAI", _fightData.AttackInterval);
    }

    /// <summary>
    /// While the hero is dead, starts animation 701 on entry and skips all movement. On the first
    /// frame after that, it returns to idle. It then runs the current movement phase, but only if a
    /// NavMeshAgent exists.
    /// </summary>
    private void Update()
    {
        if (ModelObj == null)
        {
            return;
        }
        if (GameFightMgr.GetHeroCreateMgr().IsDeath)
        {
            if (!_isWaitingHero)
            {
                ModelObj.playAnimation(701, WrapMode.Loop, 1f);
            }
            _isWaitingHero = true;
            return;
        }
        if (_isWaitingHero)
        {
            ModelObj.playAnimation(Model.IDLE, WrapMode.Loop, 1f);
        }
        _isWaitingHero = false;
        if (_meshAgent == null)
        {
            return;
        }
        if (_canRunning)
        {
            runningAI();
        }
        else if (_canEnterFight)
        {
            enterFightAI();
        }
    }

    /// <summary>
    /// Releases a trigger stop from outside, as if the blocking enemy had left.
    /// </summary>
    public void ManualTriggerOut()
    {
        if (_isStopping)
        {
            _isStopping = false;
            _meshAgent.Resume();
            if (ModelObj != null)
            {
                ModelObj.playAnimation(201, WrapMode.Loop, 1f);
            }
        }
    }

    /// <summary>
    /// checkEmptyFightPos marks the first free slot as taken, and this writes 0 back to that slot,
    /// so the array ends as it started.
    /// </summary>
    public void CheckFightPosEmpty()
    {
        int slotIndex = checkEmptyFightPos();
        if (slotIndex != -1)
        {
            ((getSide() != 1) ? GameFightMgr.GetRightFightState() : GameFightMgr.GetLeftFightState())[slotIndex] = 0;
        }
    }

    /// <summary>
    /// Arriving within 0.5 units of the target moves on to the next waypoint. Past the last
    /// waypoint, walking ends and the enemy idles, so Update switches to enterFightAI. Clearing
    /// _running makes the next frame issue SetDestination for the new target.
    /// </summary>
    private void runningAI()
    {
        float distance = Vector3.Distance(base.transform.position, _targetPos);
        if (distance <= 0.5)
        {
            _targetPosIndex++;
            if (_targetPosIndex <= _maxPosIndex)
            {
                _targetPos = ((getSide() != 1) ? GameFightMgr.GetRightWalkPos() : GameFightMgr.GetLeftWalkPos())[_targetPosIndex].position;
            }
            else
            {
                _canRunning = false;
                ModelObj.playAnimation(Model.IDLE, WrapMode.Loop, 1f);
            }
            _running = false;
        }
        else
        {
            // A halted enemy leaves its stopped agent and idle animation alone until the trigger
            // releases it.
            if (_isStopping)
            {
                return;
            }
            if (!_running)
            {
                _running = true;
                _meshAgent.SetDestination(_targetPos);
                if (IsBoss)
                {
                    UtilTools.ShakeCamera(0.15f, 0.12f, 0.15f, 0.3f);
                }
                ModelObj.playAnimation(201, WrapMode.Loop, 1f);
            }
        }
    }

    /// <summary>
    /// Returns 1 for an even _priority and 0 for an odd one; for example, priority 3 gives 0.
    /// </summary>
    private int getSide()
    {
        if (_priority % 2 == 0)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Returns the index of the first 0 in the side's fight-state array after marking it 1, or -1
    /// when every slot is taken. The array is shared by all enemies on that side, so the claim is
    /// seen by them at once.
    /// </summary>
    private int checkEmptyFightPos()
    {
        int[] fightState = (getSide() != 1) ? GameFightMgr.GetRightFightState() : GameFightMgr.GetLeftFightState();
        for (int i = 0; i < fightState.Length; i++)
        {
            if (fightState[i] == 0)
            {
                fightState[i] = 1;
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// While no slot is held, tries to claim one each frame. Once a slot is held, later frames walk
    /// to that slot's fight position.
    /// </summary>
    private void enterFightAI()
    {
        if (_targetFightIndex == -1)
        {
            _targetFightIndex = checkEmptyFightPos();
        }
        else if (_targetFightIndex != -1)
        {
            _meshAgent.radius = 0.1f;
            Vector3 position = ((getSide() != 1) ? GameFightMgr.GetRightFightPos() : GameFightMgr.GetLeftFightPos())[_targetFightIndex].position;
            float distance = Vector3.Distance(base.transform.position, position);
            // On arrival the enemy joins the fighting enemies and disables its capsule collider.
            // It then takes the outline material, idles facing the hero, and makes its first
            // attack after AttackInterval.
            if (distance <= 0.5)
            {
                if (IsBoss)
                {
                    UtilTools.ResetCameraShake();
                }
                GameFightMgr.GetFightEnemys().Add(this);
                _capCollider.enabled = false;
                _running = false;
                _canEnterFight = false;
                Invoke("fightAI", _fightData.AttackInterval);
                GameFightMgr.GetEnemyCreateMgr().SetModelMat(ModelObj, "Custom/BattlePlayerOutline");
                ModelObj.playAnimation(Model.IDLE, WrapMode.Loop, 1f);
                ModelObj.ModelRootObj.transform.LookAt(GameFightMgr.GetHeroCreateMgr().transform);
                return;
            }
            if (!_running)
            {
                _running = true;
                _meshAgent.SetDestination(position);
                // Heading to a slot overrides a trigger stop, so a halted agent is resumed here.
                if (_isStopping)
                {
                    _isStopping = false;
                    _meshAgent.Resume();
                }
                ModelObj.playAnimation(201, WrapMode.Loop, 1f);
            }
        }
    }

    /// <summary>
    /// Before updating the bar, copies the old exp_bg value into before_exp so the previous HP
    /// stays visible behind the new fraction. For example, HP 30 of 120 sets exp_bg to 0.25, and HP
    /// at or below 0 sets it to 0.
    /// </summary>
    public void UpdateObjHUD(FightTempData tempData)
    {
        if (HUDObj != null)
        {
            HUDObj.SetActive(true);
            float value = HUDObj.transform.Find("exp_bg").GetComponent<UISlider>().value;
            HUDObj.transform.Find("exp_bg").GetComponent<UISlider>().value = ((_fightData.GetCurrentHP() > 0) ? ((float)_fightData.GetCurrentHP() / (float)_fightData.GetMaxHP()) : 0f);
            HUDObj.transform.Find("before_exp").GetComponent<UISlider>().value = value;
            if (tempData != null)
            {
                // A zero-damage hit is shown as eEMiss instead of its damage property.
                NumberObj.addNumber(tempData.damage, (tempData.damage != 0) ? (ENumberType)tempData.damageProp : ENumberType.eEMiss);
                if (tempData.skillID != 0)
                {
                    UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowSkillInfo(tempData.skillID, HUDObj);
                }
                tempData = null;
            }
        }
    }

    private void beAttackEffect()
    {
        // BeHitEffect is added to the model root on the first hit and reused after that.
        BeHitEffect beHitEffect = ModelObj.ModelRootObj.GetComponent<BeHitEffect>();
        if (beHitEffect == null)
        {
            beHitEffect = ModelObj.ModelRootObj.AddComponent<BeHitEffect>();
            beHitEffect._modelData = ModelObj;
        }
        beHitEffect.onNormalHitted();
    }

    /// <summary>
    /// Hit callback installed by initFightData. It refreshes the HUD and hit effect, then dies at
    /// HP of 0 or less, or freezes the animation while dizzy.
    /// </summary>
    public void ShowBeAttack(FightTempData tempData)
    {
        UpdateObjHUD(tempData);
        beAttackEffect();
        if (_fightData.GetCurrentHP() <= 0)
        {
            DoDeath();
        }
        else if (_fightData.isDizzy)
        {
            ModelObj.stopAnimation();
        }
    }

    /// <summary>
    /// Runs at the hit event time. It applies this enemy's attack to the hero's fight data, but
    /// only while the hero is alive and has data.
    /// </summary>
    private void doFight()
    {
        if (!GameFightMgr.GetHeroCreateMgr().IsDeath && GameFightMgr.GetHeroCreateMgr()._fightData != null)
        {
            if (IsBoss)
            {
                UtilTools.PlaySoundEffect("Sounds/hit", 2f);
            }
            FightTempData fightTempData = _fightData.DoFight(GameFightMgr.GetHeroCreateMgr()._fightData);
            if (fightTempData.skillID != 0)
            {
                UIManager.GetControler<NormalBattleWinController>().monoComponent.ShowSkillInfo(fightTempData.skillID, HUDObj);
            }
        }
    }

    /// <summary>
    /// One attack: cancels any pending hit and end timers, plays clip 301 at AttackSpeed, and
    /// schedules both events at their times divided by that speed. For example, a hit event at 0.6
    /// s with AttackSpeed 1.5 fires after 0.4 s. If the AI is stopped, the hero is dead or this
    /// enemy is dizzy, CallAnimationEnd schedules the next attempt instead.
    /// </summary>
    private void fightAI()
    {
        if (IsDeath || ModelObj == null)
        {
            return;
        }
        if (!GameFightMgr.GetMgr().AIStop && !GameFightMgr.GetHeroCreateMgr().IsDeath && !_fightData.isDizzy)
        {
            CancelInvoke("doFight");
            CancelInvoke("CallAnimationEnd");
            ModelObj.stopAnimation();
            ModelObj.playAnimation(301, WrapMode.Once, _fightData.AttackSpeed);
            float time = _fightAniEvent.fTime / _fightData.AttackSpeed;
            float time2 = _endAniEvent.fTime / _fightData.AttackSpeed;
            Invoke("doFight", time);
            Invoke("CallAnimationEnd", time2);
            ModelObj.ModelRootObj.transform.LookAt(GameFightMgr.GetHeroCreateMgr().transform);
        }
        else
        {
            CallAnimationEnd();
        }
    }

    /// <summary>
    /// A boss death reports a win to the battle window. The method then clears the fight data,
    /// destroys the model, HUD, number objects and this GameObject, and nulls the references.
    /// </summary>
    private void destoryHandle()
    {
        if (IsBoss)
        {
            UIManager.GetControler<NormalBattleWinController>().monoComponent.OnFightWin();
        }
        MonsterCfg = null;
        if (_fightData != null)
        {
            _fightData.ClearData();
        }
        _fightData = null;
        if (ModelObj != null)
        {
            ModelObj.destroy();
        }
        ModelObj = null;
        ModelObj = null;
        if (HUDObj != null)
        {
            Object.Destroy(HUDObj);
        }
        HUDObj = null;
        if (NumberObj != null)
        {
            Object.Destroy(NumberObj);
        }
        if (NumberParent != null)
        {
            Object.Destroy(NumberParent);
        }
        NumberParent = null;
        NumberObj = null;
        Object.Destroy(base.gameObject);
        _animationEventDatas = null;
    }

    /// <summary>
    /// Rolls 0 to 9999 against 2000 × DropPercent, multiplied by 1.5 for a boss. For example,
    /// DropPercent 1 gives a 20% chance of drop type 1; otherwise it is type 0.
    /// </summary>
    public void deathDrop()
    {
        string dropStr = null;
        int dropType = 0;
        if ((float)Random.Range(0, 10000) < (float)2000 * GameFightMgr.GetHeroCreateMgr().DropPercent * ((!IsBoss) ? 1f : 1.5f))
        {
            dropStr = "Prefab/Object_101.prefab";
            dropType = 1;
        }
        else
        {
            dropStr = "Prefab/Object_100.prefab";
            dropType = 0;
        }
        // The prefab loads asynchronously. The callback places it 2 units above this enemy under
        // the drop layer, aimed at the hero and tagged with this enemy's slot, side and drop type.
        Singleton<AssetManager>.getInstance().loadAssetAsync(dropStr, delegate
        {
            Singleton<AssetManager>.getInstance().minusAssetbundleRefCount(dropStr);
            Object dropPrefab = Singleton<AssetManager>.getInstance().getAsset(dropStr, isAutoCreate: true);
            if (dropPrefab == null)
            {
                return;
            }
            GameObject dropObj = Object.Instantiate(dropPrefab) as GameObject;
            if (!(dropObj == null))
            {
                dropObj.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 2f, base.transform.position.z);
                dropObj.transform.parent = GameFightMgr.GetDropLayer();
                dropObj.GetComponent<DropItemBehaviour>().Target = GameFightMgr.GetHeroCreateMgr().transform;
                dropObj.GetComponent<DropItemBehaviour>().DropIndex = _targetFightIndex;
                dropObj.GetComponent<DropItemBehaviour>().DropSide = getSide();
                dropObj.GetComponent<DropItemBehaviour>().DropType = dropType;
                dropObj.GetComponent<DropItemBehaviour>().enabled = true;
            }
        });
    }

    /// <summary>
    /// Repeat calls return at once because of IsDeath. Unless notDrop is set, a non-boss spawns one
    /// drop, or two when DropPercent exceeds 1, and refreshes the exp display. All timers are then
    /// cancelled, the model root and shadow are hidden, and doKill runs 1.5 s later.
    /// </summary>
    public void DoDeath(bool notDrop = false)
    {
        if (IsDeath)
        {
            return;
        }
        if (IsBoss)
        {
            UtilTools.ResetCameraShake();
        }
        UtilTools.PlaySoundEffect("Sounds/yanwubaozha", 2f);
        IsDeath = true;
        if (base.transform != null && Singleton<EffectManager>.getInstance() != null && GameFightMgr.GetHeroCreateMgr().enabled)
        {
            Singleton<EffectManager>.getInstance().addEffect(base.transform, "Effects/Prefab/effect_300.prefab", is3D: false, 20, ObjScale);
        }
        if (!notDrop && !IsBoss && GameFightMgr.GetHeroCreateMgr().enabled)
        {
            deathDrop();
            if (GameFightMgr.GetHeroCreateMgr().DropPercent > 1f)
            {
                deathDrop();
            }
            if (UIManager.GetControler<MainTopWinController>() != null)
            {
                UIManager.GetControler<MainTopWinController>().ShowExp();
            }
        }
        CancelInvoke("BuffHandle");
        CancelInvoke("fightAI");
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");
        // Without a model, cleanup runs immediately instead of through the delayed doKill.
        if (ModelObj == null)
        {
            destoryHandle();
            return;
        }
        ModelObj.ModelRootObj.SetActive(value: false);
        if (base.transform.Find("Shadow") != null)
        {
            base.transform.Find("Shadow").gameObject.SetActive(value: false);
        }
        ModelObj.playAnimation(601, WrapMode.Once);
        Invoke("doKill", 1.5f);
    }

    /// <summary>
    /// Writes 0 back to the claimed slot so another enemy can take it, removes this enemy from the
    /// fighting list, then destroys everything.
    /// </summary>
    private void doKill()
    {
        if (_targetFightIndex != -1)
        {
            int[] fightState = (getSide() != 1) ? GameFightMgr.GetRightFightState() : GameFightMgr.GetLeftFightState();
            fightState[_targetFightIndex] = 0;
        }
        GameFightMgr.GetFightEnemys().Remove(this);
        destoryHandle();
    }

    /// <summary>
    /// When touching an enemy with a lower _priority, this enemy stops its agent and idles, so the
    /// lower value keeps walking.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (!_isStopping)
        {
            EnemyAI component = other.gameObject.GetComponent<EnemyAI>();
            if (component != null && component._priority < _priority)
            {
                _isStopping = true;
                _meshAgent.Stop();
                if (ModelObj != null)
                {
                    ModelObj.playAnimation(Model.IDLE, WrapMode.Loop, 1f);
                }
            }
        }
    }

    /// <summary>
    /// Resumes walking as soon as any enemy with a lower _priority leaves the trigger.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (_isStopping)
        {
            EnemyAI component = other.gameObject.GetComponent<EnemyAI>();
            if (component != null && component._priority < _priority)
            {
                _isStopping = false;
                _meshAgent.Resume();
                if (ModelObj != null)
                {
                    ModelObj.playAnimation(201, WrapMode.Loop, 1f);
                }
            }
        }
    }

    /// <summary>
    /// Ends an attack: cancels its pending timers and schedules the next fightAI after
    /// AttackInterval. It idles only if the hero is not dead, the model exists and this enemy is
    /// not dizzy.
    /// </summary>
    public void CallAnimationEnd()
    {
        CancelInvoke("doFight");
        CancelInvoke("CallAnimationEnd");
        Invoke("fightAI", _fightData.AttackInterval);
        if (!_isWaitingHero && ModelObj != null && !_fightData.isDizzy)
        {
            ModelObj.playAnimation(Model.IDLE, WrapMode.Loop, 1f);
        }
    }
}
