/*
 * Runs the main screen's container UI. Awake caches child objects under "Container", wires click
 * handlers and subscribes to MAIN_FUNC_UPDATE, whose handler decides again which function buttons
 * are visible; OnDestroy removes that subscription. Start fills the stage and exp labels and, when
 * levelCard equals MaxLevel + 1000, shows the boss sign; when BossLevel is 4 and BossCDTime is
 * nonzero, a per-second countdown also runs on it. Clicking the boss sign passes through a box
 * check and sometimes a confirm dialog, posts /level/start, and hands the reply to the BossInfoWin
 * controller before opening that window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EventManager;
using UI.Controller;
using LitJson;
using MyExtensionMethod;

using Utils;

class MainWinMono : MonoBehaviour
{
    MainWinController _controller;

    UILabel _perExp;
    UILabel _pro;
    UILabel _boxValue;
    UILabel _keyValue;

    GameObject _left;
    GameObject _right;
    GameObject _gift;
    GameObject _setting;
    GameObject infoBtn;
    GameObject _rank;
    UISprite sectorImg;
    public GameObject achieveRed;
    
    UILabel bossTimeLab;
    GameObject _bossSign;
    int index = 0;
    private GameObject _tree;
    private GameObject _achievement;
    private GameObject _activity;
    private UIGrid _leftBtnGrid;
    private GameObject _activityRed;

    void Awake()
    {
        _controller = UIManager.GetControler("MainWin") as MainWinController;

        // FindObject must run before the listener hookups and UpdateBtnShow below, because they
        // dereference the fields it fills; a missing child path leaves Find returning null and the
        // following gameObject or GetComponent call throws.
        FindObject(transform.Find("Container"));
        UIEventListener.Get(_left).onClick = OnClickLeft;
        UIEventListener.Get(_right).onClick = OnClickRight;
        UIEventListener.Get(_tree).onClick = OnClickTree;
        UIEventListener.Get(_gift).onClick = OnClickGift;
        UIEventListener.Get(_setting).onClick = OnClickSetting;

        // 排行榜
        UIEventListener.Get(_rank).onClick = OnClickRank;
        UIEventListener.Get(_activity).onClick = OnActivity;

        // Every MAIN_FUNC_UPDATE event reruns UpdateBtnShow; OnDestroy removes the same handler so
        // this component is not called back after it is destroyed.
        EventSystem.RegisterEvent(EventID.MAIN_FUNC_UPDATE, OnUpdateFuncHandler);
        UpdateBtnShow();
    }

    // Use this for initialization
    void Start()
    {
        UpdateTopWin();
    }

    void OnDestroy()
    {
        EventSystem.RemoveEvent(EventID.MAIN_FUNC_UPDATE, OnUpdateFuncHandler);
    }

    /// <summary>
    /// The stage label shows levelCard - 1000, so a levelCard of 1005 displays 5, and the exp label
    /// comes from the stage config keyed by the raw levelCard.
    /// </summary>
    public void UpdateTopWin()
    {
        NormalCopyConfigItem config = Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(GameDataMgr.PLAYER_DATA.levelCard);
        _pro.text = GameText.Format("dog_guan_ka", GameDataMgr.PLAYER_DATA.levelCard - 1000);
        _perExp.text = GameText.Format("dog_per_exp", config.on_exp);
        // The boss sign shows only on the card one past the unlocked range in this offset
        // numbering, e.g. MaxLevel 12 and levelCard 1012; every other card hides it and skips
        // bossInfo.
        if (GameDataMgr.PLAYER_DATA.levelCard != GameDataMgr.PLAYER_DATA.MaxLevel + 1000)
        {
            _bossSign.SetActive(false);
        }
        else
        {
            _bossSign.SetActive(true);
            bossInfo();
        }

        // The achievement button and its red dot are looked up and rebound on every call, and
        // AchieveHallRed.isHall is set before AskAchievementData requests the data.
        var achieve = transform.Find("Container/achievement").gameObject;
        achieveRed = transform.Find("Container/achievement/achieve_img/achieve_red").gameObject;
        UIEventListener.Get(achieve).onClick = achievementEnter;
        Assets.Scripts.UI.Achievement.AchieveHallRed.isHall = true;
        Assets.Scripts.UI.Achievement.AchieveHallRed.AskAchievementData();
    }

    internal void UpdateCounter()
    {
        
    }

    //封装函数
    string GetCounterStr()
    {
        return string.Empty;
    }

    void OnClickLeft(GameObject go)
    {
        UIManager.CreateWin("LevelCardWin");
    }

    /// <summary>
    /// Shows the wait window and posts the player id to /level/getvipbosstime; callBackOfferBoss
    /// hides it again when the reply arrives.
    /// </summary>
    void OnClickRight(GameObject go)
    {
        UtilTools.ShowWaitWin();
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

        HttpHelper.GetMgr().SendRequest(dic, "/level/getvipbosstime", callBackOfferBoss);
    }

    void OnClickRank(GameObject sender)
    {
        UIManager.CreateWin("RankWin");
    }

    void OnActivity(GameObject go)
    {
        ActivityListController.Open();
    }

    /// <summary>
    /// Does nothing until function open_4 is unlocked; otherwise enters the home level named by
    /// HomeID with the current hero team.
    /// </summary>
    void OnClickTree(GameObject go)
    {
        var isOpen = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_4);
        if (!isOpen) {return;}

        List<HeroData.HeroCell> team = GameDataMgr.HERO_DATA_MGR.GetCurrentTeam();
        GameFightMgr.GetLevelMgr().EnterHomeLevel(GameDataMgr.PLAYER_DATA.HomeID.ToString(), team);
    }

    /// <summary>
    /// OfferRewardWin opens only when data["code"].Equals("0") holds and its controller exists, and
    /// the controller gets data["data"] before the window is created; any other reply just closes
    /// the wait window.
    /// </summary>
    private void callBackOfferBoss(JsonData data)
    {
        UtilTools.HideWaitWin();
        if (data == null)
        {
            Debug.LogError("callBackOfferBoss get null json");
            return;
        }
        if (data["code"].Equals("0"))
        {
            OfferRewardWinController winCon = UIManager.GetControler<OfferRewardWinController>();
            if (winCon != null)
            {
                winCon.analysisOfferData(data["data"]);
                UIManager.CreateWin("OfferRewardWin");
            }
        }
    }

    void OnClickGift(GameObject go)
    {

    }

    void OnClickSetting(GameObject go)
    {
        UIManager.CreateWin("UserSetWin");
    }

    /// <summary>
    /// All paths are relative to Container; _right, _tree and _activity sit under leftBtnGrid,
    /// which UpdateBtnShow lays out again after toggling them.
    /// </summary>
    private void FindObject(Transform tr)
    {
        _perExp = tr.Find("left/value").GetComponent<UILabel>();
        _pro = tr.Find("left/pro").GetComponent<UILabel>();
        _bossSign = tr.Find("boss_sign").gameObject;

        _left = tr.Find("left").gameObject;
        _leftBtnGrid = tr.Find<UIGrid>("leftBtnGrid");
        _right = tr.Find("leftBtnGrid/right").gameObject;
        _tree = tr.Find("leftBtnGrid/right1").gameObject;
        _activity = tr.Find("leftBtnGrid/activity").gameObject;
        _activityRed = tr.Find("leftBtnGrid/activity/red").gameObject;
        _gift = tr.Find("gift").gameObject;
        _setting = tr.Find("setting").gameObject;
        _rank = tr.Find("rank").gameObject;
        _achievement = tr.Find("achievement").gameObject;
    }

    private void OnUpdateFuncHandler(EventMultiArgs args)
    {
        UpdateBtnShow();
    }

    /// <summary>
    /// Each button follows its own function-unlock flag, and Reposition comes after the SetActive
    /// calls so the grid is laid out with the new visibility. The activity red dot shows while
    /// TodayGet is false.
    /// </summary>
    public void UpdateBtnShow()
    {
        _rank.SetActive(FunctionOpenUtil.IsShowBtn(FuncLimitType.open_8, false));
        _achievement.SetActive(FunctionOpenUtil.IsShowBtn(FuncLimitType.open_6, false));
        _right.SetActive(FunctionOpenUtil.IsShowBtn(FuncLimitType.open_5, false));
        _tree.SetActive(FunctionOpenUtil.IsShowBtn(FuncLimitType.open_4, false));

        _leftBtnGrid.Reposition();
        _activityRed.SetActive(!GameDataMgr.ACTIVITY_DATA.TodayGet);
    }

    /// <summary>
    /// Refreshes only the activity red dot without checking button unlocks again.
    /// </summary>
    public void UpdateActiviyRed()
    {
        _activityRed.SetActive(!GameDataMgr.ACTIVITY_DATA.TodayGet);
    }

    private void achievementEnter(GameObject btn)
    {
        UIManager.CreateWin("AchievementWin");
    }

    /// <summary>
    /// Fills the boss sign from the config of GetBossRealLevel, and the progress label reads
    /// BossLevel out of 4, e.g. 2/4. The integer hero_id / 10000 picks the avatar scale: 31005
    /// gives 3 and scale 0.95, 4xxxx gives 0.66, any other value keeps the current scale.
    /// </summary>
    void bossInfo()
    {

        int bossId = GameDataMgr.PLAYER_DATA.GetBossRealLevel();
        NormalCopyBossConfigItem config = Utils.Singleton<ConfigDataMgr>.getInstance().NormalBossCfg.GetDataByKey(bossId);
        var sprite = transform.Find("Container/boss_sign/dog_img").GetComponent<UISprite>();
        var lv_text = transform.Find("Container/boss_sign/dog_bg2/lv_tab").GetComponent<UILabel>();
        var battle_text = transform.Find("Container/boss_sign/dog_bg2/battle_tab").GetComponent<UILabel>();
        var levelText = transform.Find("Container/boss_sign/level_lab").GetComponent<UILabel>(); ;
        infoBtn = transform.Find("Container/boss_sign").gameObject;
        sectorImg = transform.Find("Container/boss_sign/sector_img").GetComponent<UISprite>();
        
        lv_text.text = string.Format(GameText.GetStr("offer_reward_lv"), config.hero_lvl);
        battle_text.text = UtilTools.GetShortStringNumber(config.hero_power);
        levelText.text = string.Format("{0}/4", GameDataMgr.PLAYER_DATA.BossLevel);
        sprite.spriteName = config.avatar;
        int temp = config.hero_id / 10000;
        if (temp == 3)
        {
            sprite.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
        }
        else if (temp == 4)
        {
            sprite.transform.localScale = new Vector3(0.66f, 0.66f, 0.66f);
        }
        ComponentData.Get(infoBtn).Value = bossId;
        UIEventListener.Get(infoBtn).onClick = onClickInfo;
        // During the cooldown the sign's collider is off and the sector starts at remaining
        // seconds divided by the stage time, e.g. 30 left of 120 gives 0.25. _fillSpeed is one
        // second's share, 1/120, which updateTime removes each tick; both timers repeat every
        // second until closeTimer.
        if (GameDataMgr.PLAYER_DATA.BossLevel == 4 && GameDataMgr.PLAYER_DATA.BossCDTime != 0)
        {
            bossTimeLab = transform.Find("Container/boss_sign/sector_img/time_lab").GetComponent<UILabel>();
            sectorImg.gameObject.SetActive(true);
            infoBtn.GetComponent<BoxCollider>().enabled = false;
            NormalCopyConfigItem temp1 = Utils.Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(GameDataMgr.PLAYER_DATA.levelCard);
            int endTime = GameDataMgr.PLAYER_DATA.BossCDEndTime - (int)UtilTools.GetClientTime();
            sectorImg.fillAmount = endTime <= 0 ? 0 : endTime * 1.0f / temp1.time;
            _fillSpeed = 1.0f / temp1.time;
            InvokeRepeating("updateTime", 0f, 1f);
            InvokeRepeating("updateBossTime", 0f, 1f);
        }
    }
    /// <summary>
    /// Default per-second fill decrement; bossInfo replaces it with 1 / the stage time before
    /// starting the timers.
    /// </summary>
    float _fillSpeed = 0.01f;
    /// <summary>
    /// Ends the countdown when either the fill reaches zero or BossCDEndTime has passed, whichever
    /// comes first: it stops both timers, hides the sector and turns clicks on the boss sign back
    /// on.
    /// </summary>
    void updateTime()
    {
        sectorImg.fillAmount = sectorImg.fillAmount - _fillSpeed;
        int endTime = GameDataMgr.PLAYER_DATA.BossCDEndTime - (int)UtilTools.GetClientTime();
        if (sectorImg.fillAmount <= 0 || endTime <= 0)
        {
            int nowTime = (int)UtilTools.GetClientTime();

            closeTimer();
            sectorImg.gameObject.SetActive(false);
            infoBtn.GetComponent<BoxCollider>().enabled = true;
            timeCall();
        }
    }

    /// <summary>
    /// Shows the seconds left until BossCDEndTime, clamped so a past end time shows 0.
    /// </summary>
    void updateBossTime()
    {
        int decTime = GameDataMgr.PLAYER_DATA.BossCDEndTime - (int)UtilTools.GetClientTime();
        bossTimeLab.text = UtilTools.getTimeWithSec(decTime <= 0 ? 0 : decTime);
    }

    void timeCall()
    {
        
    }
    /// <summary>
    /// JudgeHaveBox reports its result through toBattleFunc.
    /// </summary>
    void onClickInfo(GameObject btn)
    {
        UtilTools.JudgeHaveBox(toBattleFunc);
    }

    /// <summary>
    /// Both branches send the same /level/start request with cid, the boss's real level as id and g
    /// = 1; when isBattle is true it is sent only after the player confirms the "box_full" dialog.
    /// </summary>
    void toBattleFunc(bool isBattle)
    {
        if (isBattle)
        {
            DelegateType.MessageDialogCallback callback = () => {
                UtilTools.ShowWaitWin();
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                data.Add("id", GameDataMgr.PLAYER_DATA.GetBossRealLevel().ToString());
                data.Add("g", 1.ToString());

                HttpHelper.GetMgr().SendRequest(data, "/level/start", callBackBossInfo);
            };
            UtilTools.MessageDialog(GameText.Format("box_full"), "FFFFFF", "Center", callback);
        }
        else
        {
            UtilTools.ShowWaitWin();
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            data.Add("id", GameDataMgr.PLAYER_DATA.GetBossRealLevel().ToString());
            data.Add("g", 1.ToString());

            HttpHelper.GetMgr().SendRequest(data, "/level/start", callBackBossInfo);
        }
        
    }

    /// <summary>
    /// When IsBackSucc accepts the reply, the BossInfoWin controller gets bosstime, price parsed as
    /// UInt64 and the boss id from data.data.level. The window is created even if that controller
    /// is not found, and a non-numeric bosstime or price makes the parse throw.
    /// </summary>
    private void callBackBossInfo(JsonData data)
    {
        UtilTools.HideWaitWin();
        if (!HttpUtil.IsBackSucc(data))
        {
            Debug.LogError("callBackBossInfo get null or error json");
            return;
        }
        BossInfoWinController winCon = UIManager.GetControler<BossInfoWinController>();
        if (winCon != null)
        {
            JsonData jdData = data["data"]["level"];
            winCon.reTime = Convert.ToInt32(jdData["bosstime"].ToString());
            winCon.gold = UInt64.Parse(jdData["price"].ToString());
            winCon.bossId = GameDataMgr.PLAYER_DATA.GetBossRealLevel();
        }
        UIManager.CreateWin("BossInfoWin");
    }

    /// <summary>
    /// Cancels both per-second timers started in bossInfo; updateTime calls it once the countdown
    /// ends.
    /// </summary>
    public void closeTimer()
    {
        CancelInvoke("updateTime");
        CancelInvoke("updateBossTime");
    }
}
