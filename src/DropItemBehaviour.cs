/*
 * Moves a dropped item along a short arc, then lets the player tap it to collect. Start picks a
 * random gravity and a launch direction from DropSide and DropIndex, attaches an effect, and
 * schedules destruction after 15 s. Update moves the item each frame until it falls to 2.5 units
 * above Target, then stops and schedules an earlier destruction. A tap on the landed item calls
 * startFlyItem, which gives gold for type 0 or heals the hero for any other type.
 */
using System;


using UnityEngine;
using Scene;

using UI.Controller;

/// <summary>
/// 掉落道具的运动轨迹
/// </summary>
public class DropItemBehaviour : MonoBehaviour
{
    /// <summary>
    /// 掉落目标
    /// </summary>
    public Transform Target;
    /// <summary>
    /// 掉落坐标的顺序位置, 避免掉落起始值重叠(按顺序0-3)
    /// </summary>
    public int DropIndex = 0;
    /// <summary>
    /// 天兵武器,1为天兵武器
    /// </summary>
    public int DropType = 0;
    /// <summary>
    /// Launch velocity computed in Start; it stays zero if DropIndex is outside 0–3.
    /// </summary>
    private Vector3 MoveSpeed;
    /// <summary>
    /// 计时
    /// </summary>
    private float dTime;
    /// <summary>
    /// 爆出时的力量
    /// </summary>
    private float Power = 10F;
    /// <summary>
    /// 爆出时的角度
    /// </summary>
    private float Angle = 84;
    /// <summary>
    /// 重力
    /// </summary>
    private float Gravity = -100;
    /// <summary>
    /// 掉落旋转左右
    /// </summary>
    public int DropSide = 1;//0为右边，1为左边

    /// <summary>
    /// 重力速度
    /// </summary>
    private Vector3 GritySpeed = Vector3.zero;

    /// <summary>
    /// 是否处于掉落飞行中
    /// </summary>
    private bool _isFly = true;

    void Start()
    {
        // Replaces the initial −100 with a value between −5.5 and −6.5 for type 1, or between −5.5
        // and −8.5 otherwise.
        Gravity = UnityEngine.Random.Range(-5.5f, DropType == 1 ? -6.5f : -8.5f);
        // Pitch −84 points the launch almost straight up. Each index shifts the yaw window by 10°,
        // mirrored by side: on the left, index 0 uses 0–30° and index 3 uses −30–0°; the right
        // side reverses this.
        if (DropSide == 1)
        {
            if (DropIndex == 0)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(0F, 30F), 10)) * Vector3.forward * Power;
            }
            else if (DropIndex == 1)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(-10F, 20F), 10)) * Vector3.forward * Power;
            }
            else if (DropIndex == 2)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(-20F, 10F), 10)) * Vector3.forward * Power;
            }
            else if (DropIndex == 3)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(-30F, 0F), 10)) * Vector3.forward * Power;
            }

        }
        else
        {
            if (DropIndex == 0)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(-30F, 0F), 10)) * Vector3.forward * Power;
            }
            else if (DropIndex == 1)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(-20F, 10F), 10)) * Vector3.forward * Power;
            }
            else if (DropIndex == 2)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(-10F, 20F), 10)) * Vector3.forward * Power;
            }
            else if (DropIndex == 3)
            {
                MoveSpeed = Quaternion.Euler(new Vector3(-Angle, UnityEngine.Random.Range(0F, 30F), 10)) * Vector3.forward * Power;
            }
        }
        // Effect effect_204 is used for type 0 and effect_205 for anything else.
        Utils.Singleton<effect.EffectManager>.getInstance().addEffect(this.transform, DropType == 0 ? "Effects/Prefab/effect_204.prefab" : "Effects/Prefab/effect_205.prefab", true, 20);
        // This is the fallback lifetime if the item never lands or is never collected.
        Invoke("delayDestroy", 15f);
    }

    void Update()
    {
        // Taps only count after landing, once _isFly is false.
        if (GameFightMgr.GetMgr().IsMouseDown && !_isFly)
        {
            Camera cam = GameSceneManager.sceneCameraObj.GetComponent<Camera>();
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            BoxCollider selfBoxCode = gameObject.GetComponent<BoxCollider>();
            RaycastHit hit;
            // The ray is tested against this item's own BoxCollider only, up to 1000 units.
            if (selfBoxCode != null && selfBoxCode.Raycast(ray, out hit, 1000f))
            {
                // Target is cleared first so the fall code stays off for the rest of this frame.
                Target = null;
                startFlyItem();
                return;
            }
        }
        if (this.Target == null)
            return;
        Vector3 p = this.transform.position;
        // The item counts as landed once it is within 2.5 units above the target's height.
        if (p.y <= Target.position.y + 2.5f)
        {
            _isFly = false;
            Target = null;

            // This adds to the pending 15 s timer, and whichever fires first destroys the item:
            // gold lingers 10 s, other drops 5 s.
            if (DropType == 0)
            {
                Invoke("delayDestroy", 10f);
            }
            else
            {
                Invoke("delayDestroy", 5f);
            }

            return;
        }

        // Fall speed grows linearly with accumulated time. It steps by fixedDeltaTime each frame,
        // so motion is per frame, not per second. For example, with a 0.02 step, after 50 frames
        // dTime is 1 and the fall speed equals Gravity. Translate moves in local space.
        this.GritySpeed.y = Gravity * (dTime += Time.fixedDeltaTime);
        this.transform.Translate(MoveSpeed * Time.fixedDeltaTime);
        this.transform.Translate(GritySpeed * Time.fixedDeltaTime);
    }
    /// <summary>
    /// 开始飞动
    /// </summary>
    public void startFlyItem()
    {
        // With no active hero manager or fight data, nothing is granted and the item remains.
        if (GameFightMgr.GetHeroCreateMgr().enabled == false || GameFightMgr.GetHeroCreateMgr()._fightData == null)
        {
            return;
        }
        if (DropType == 0)
        {
            //金币掉落.
            NormalCopyConfigItem normalCopyConfigItem = Utils.Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(GameDataMgr.PLAYER_DATA.levelCard);
            // Gold is money_one for the current level, doubled when DropPercent is above 1: 50
            // becomes 100.
            float goldNum = normalCopyConfigItem.money_one * ((GameFightMgr.GetHeroCreateMgr().DropPercent > 1) ? 2 : 1);
            GameDataMgr.PLAYER_DATA.AddGold((ulong)goldNum);
            UI.Controller.UIManager.GetControler<MainTopWinController>().UpdateWin();
            UI.Controller.UIManager.GetControler<NormalBattleWinController>().monoComponent.AddFlyGold(this.transform.position, (ulong)goldNum);
            UtilTools.PlaySoundEffect("Sounds/get_gold", 2f, false, 1f);
        }
        else
        {
            int currentHP = GameFightMgr.GetHeroCreateMgr()._fightData.GetCurrentFight();
            // Heals 15% of the hero's current fight value whatever DropPercent is; 1000 gives 150.
            int addHP = (int)(currentHP * ((GameFightMgr.GetHeroCreateMgr().DropPercent > 1) ? 0.15f : 0.15f));
            GameFightMgr.GetHeroCreateMgr()._fightData.ChangeHP(addHP);
            GameFightMgr.GetHeroCreateMgr().ShowBeAttack(new FightTempData(addHP, 1, 0, 4));
            GameFightMgr.GetHeroCreateMgr().UpdateObjHUD(null);
        }
        // The item is destroyed right after the reward.
        delayDestroy();
    }

    public void delayDestroy()
    {
        // Cancels every pending delayDestroy call so nothing fires on the destroyed object.
        CancelInvoke("delayDestroy");
        Destroy(this.gameObject);
    }
}
