/*
 * Drives the battle overlay: it spawns HUD bars, number groups, floating damage, skill and buff
 * labels and flying gold under its containers, and shows the boss fight result. On a boss win it
 * posts a pass request, and receiveFightWin fills and animates the reward slots from the reply; on
 * a loss it shows the lose panel at once. A click on either panel is ignored until delayOperation
 * runs; after that, OnCloseFightResult resets the fight, reopens the main windows and may enter
 * another level. Every floating label is moved with iTween and destroyed by a completion callback
 * on this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using battleClient.number;
using LitJson;
using Scene;
using UI.Controller;
using UnityEngine;

public class NormalBattleWinMono : BaseMono
{
    /// <summary>
    /// Looked up by window name in ReplaceAwake.
    /// </summary>
    private NormalBattleWinController _controller;

    private GameObject _jumpContainer;
    private GameObject _hudContainer;
    private GameObject _enemyHUDPrefab;
    private GameObject _heroHUDPrefab;
    private GameObject _damageLabelPrefab;
    private GameObject _goldSpPrefab;

    private GameObject _fightWin;
    private GameObject _fightLose;
    private UILabel _debugLabel;
    private JARUtilTools _jarTools;
    /// <summary>
    /// Three reward slots, 0 to 2, found under FightWin; callBoxAction and receiveFightWin index
    /// into them directly.
    /// </summary>
    private Transform[] _rewardTrans = new Transform[3];
    /// <summary>
    /// Level number taken from the last win reply; zero means no level change is pending.
    /// </summary>
    private int _turnNextLevel;
    /// <summary>
    /// Gate for closing the result panel; it starts false, so clicks before any result are ignored.
    /// </summary>
    private bool _delayOperate;


    private System.Random _randomFactory = new System.Random();

    /// <summary>
    /// Count of ShowMyDamage labels still moving; each one raises the next label's end height by
    /// 25.
    /// </summary>
    int _damageTextCount = 0;

    protected override void ReplaceAwake()
    {
        // ShowDebug needs _debugLabel, so objects are found first.
        findObject();

        _controller = (NormalBattleWinController)UIManager.GetControler("NormalBattleWin");

        UpdateWin();

        ShowDebug();
    }

    private void findObject()
    {
        _jumpContainer = FindGameObject("Container/JumpContainer");
        _hudContainer = FindGameObject("Container/HUDContainer");
        _enemyHUDPrefab = FindGameObject("Container/EnemyHUD");
        _heroHUDPrefab = FindGameObject("Container/MyHeroHUD");
        _damageLabelPrefab = FindGameObject("Container/DamageLabel");
        _goldSpPrefab = FindGameObject("Container/GoldIconTemplate");
        _fightWin = FindGameObject("Container/FightWin");
        _fightLose = FindGameObject("Container/FightLose");
        _debugLabel = FindComponent<UILabel>("Container/Debug");
        _jarTools = GameSceneManager.uiCameraObj.GetComponent<JARUtilTools>();
        for (int i = 0; i < _rewardTrans.Length; i++)
        {
            _rewardTrans[i] = FindTransform("Container/FightWin/reward_" + i);
        }

        // Both panels share one close handler, which decides by itself whether to re-enter or
        // change the level.
        UIEventListener.Get(_fightWin).onClick = OnCloseFightResult;
        UIEventListener.Get(_fightLose).onClick = OnCloseFightResult;
    }

    /// <summary>
    /// Pops the first length reward slots in with a stagger of 0.09 seconds: each starts at scale
    /// zero, grows to 1.15 over 0.3 s, begins shrinking to 0.95 at 0.27 s and settles at 1 at 0.5
    /// s. Slot 1 runs the same steps 0.09 s later, and length must not exceed the three slots.
    /// </summary>
    private void callBoxAction(int length)
    {
        float time = 0.0f;
        for (int i = 0; i < length; ++i)
        {
            _rewardTrans[i].localScale = new Vector3(0f, 0f, 0f);

            Hashtable inAnimat = new Hashtable();
            inAnimat.Clear();
            inAnimat.Add("local", true);
            inAnimat.Add("delay", time);
            inAnimat.Add("scale", new Vector3(1.15f, 1.15f, 1.15f));
            inAnimat.Add("time", 0.3f);
            iTween.ScaleTo(_rewardTrans[i].gameObject, inAnimat);

            Hashtable outAnimat = new Hashtable();
            outAnimat.Clear();
            outAnimat.Add("local", true);
            outAnimat.Add("delay", 0.27f + time);
            outAnimat.Add("scale", new Vector3(0.95f, 0.95f, 0.95f));
            outAnimat.Add("time", 0.2f);
            iTween.ScaleTo(_rewardTrans[i].gameObject, outAnimat);

            Hashtable backAnimat = new Hashtable();
            backAnimat.Clear();
            backAnimat.Add("local", true);
            backAnimat.Add("delay", 0.5f + time);
            backAnimat.Add("scale", new Vector3(1f, 1f, 1f));
            backAnimat.Add("time", 0.1f);
            iTween.ScaleTo(_rewardTrans[i].gameObject, backAnimat);

            time += 0.09f;
        }
    }

    void OnCloseFightResult(GameObject sender)
    {
        // Set by delayOperation 1.5 s after a win request or 0.6 s after a loss; earlier clicks do
        // nothing.
        if (!_delayOperate)
            return;
        
        Utils.Singleton<GameSceneManager>.getInstance().ChangeBGM("Sounds/bgm_city_battle_02");

        _fightWin.SetActive(false);
        _fightLose.SetActive(false);
        
        // Clears the boss fight state and restarts enemy creation before the main windows return.
        GameFightMgr.GetEnemyCreateMgr().KillAllEnemy(true);
        GameFightMgr.GetEnemyCreateMgr()._bossFight = false;
        GameFightMgr.GetHeroCreateMgr().ResetHero();
        GameFightMgr.GetEnemyCreateMgr().StopCreate = false;
        
        UIManager.CreateWin("MainWin");
        UIManager.CreateWin("MainTopWin");
        UIManager.CreateWin("MainBottomWin");
        
        // A fight sent through /level/vippass re-enters the current level card; only the other
        // route applies _turnNextLevel.
        if (GameFightMgr.GetEnemyCreateMgr()._battleFight)
        {
            GameFightMgr.GetEnemyCreateMgr()._battleFight = false;
            GameFightMgr.GetLevelMgr().EnterLevel(GameDataMgr.PLAYER_DATA.levelCard);
        }
        else
        {
            // Example: a reply maxlabel of 1006 while levelCard is 1005 switches to 1006 and
            // clears the pending value; an equal or zero value leaves the level as it is.
            if(_turnNextLevel != 0 && _turnNextLevel != GameDataMgr.PLAYER_DATA.levelCard)
            {
                GameDataMgr.PLAYER_DATA.levelCard = _turnNextLevel;
                _turnNextLevel = 0;
                GameFightMgr.GetLevelMgr().EnterLevel(GameDataMgr.PLAYER_DATA.levelCard);
            }
        }
    }

    private void delayOperation()
    {
        _delayOperate = true;
    }
    /// <summary>
    /// Acts only in boss fights. The _battleFight flag picks the request route and level id; the
    /// reply arrives later in receiveFightWin, which shows the panel.
    /// </summary>
    public void OnFightWin()
    {
        if(GameFightMgr.GetEnemyCreateMgr()._bossFight)
        {
            GameFightMgr.GetHeroCreateMgr().CloseSkillEffect();
            
            UtilTools.ResetCameraShake();
            UtilTools.PlaySoundEffect("Sounds/battle_win", 2.0f);

            var dic = new Dictionary<string, string>();
            if (GameFightMgr.GetEnemyCreateMgr()._battleFight)
            {
                int levelID = GameDataMgr.PLAYER_DATA.TempOfferBoss;
                dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                dic.Add("id", levelID.ToString());
                HttpHelper.GetMgr().SendRequest(dic, "/level/vippass",
                    receiveFightWin);
            }
            else
            {
                int levelID = GameDataMgr.PLAYER_DATA.GetBossRealLevel();
                dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                dic.Add("id", levelID.ToString());
                HttpHelper.GetMgr().SendRequest(dic, "/level/pass",
                    receiveFightWin);
            }

            // Closing is blocked for 1.5 seconds from the request, not from the arrival of the
            // reply.
            _delayOperate = false;
            Invoke("delayOperation",1.5f);
        }
    }

    private void receiveFightWin(JsonData data)
    {
        // A null reply or a non-zero code never shows the win panel.
        if (data == null)
        {
            Debug.LogError("receiveFightWin get null json");
            return;
        }

        if (data["code"].Equals("0"))
        {
            // Level data is optional; when present it updates the player's progress, boss state
            // and guides.
            if (data["data"].Keys.Contains("level"))
            {
                JsonData levelInfo = data["data"]["level"];

                _turnNextLevel = int.Parse(levelInfo["maxlabel"].ToString());
                // Example: maxlabel 1005 gives MaxLevel |1005 - 1001| + 1 = 5.
                GameDataMgr.PLAYER_DATA.MaxLevel = Math.Abs(_turnNextLevel - 1001) + 1;
                GameDataMgr.PLAYER_DATA.BossLevel = int.Parse(levelInfo["bosslevel"].ToString());
                GameDataMgr.PLAYER_DATA.BossCDTime = int.Parse(levelInfo["bosscdtime"].ToString());
                // End time is the cooldown added to the current client time.
                GameDataMgr.PLAYER_DATA.BossCDEndTime = GameDataMgr.PLAYER_DATA.BossCDTime + (int)UtilTools.GetClientTime();

                // 更新系统开启的判定信息
                EventManager.EventSystem.CallEvent(EventManager.EventID.MAIN_FUNC_UPDATE, null);
                GameFightMgr.GetGuideMgr().ReloadGuide();
                GameFightMgr.GetGuideMgr().ShowOpenGuide();
            }

            JsonData awardInfo = (JsonData) data["data"]["award"];
            int gold = HttpUtil.GetInt(awardInfo, "gold");
            int exp = HttpUtil.GetInt(awardInfo, "exp");
            int diamond = HttpUtil.GetInt(awardInfo, "diamond");
            int credit = HttpUtil.GetInt(awardInfo, "credit");
            // With no gold or exp, only the centre slot is shown, holding diamonds if non-zero and
            // otherwise credit, with icon suffix 2 or 1; this layout skips the pop animation.
            if (gold == 0 && exp == 0)
            {
                _rewardTrans[1].Find("num").GetComponent<UILabel>().text = "x" + (diamond != 0 ? diamond.ToString() : credit.ToString());
                _rewardTrans[1].Find("icon").GetComponent<UISprite>().spriteName = GameText.Format("common_res_icon_" +
                                (diamond != 0 ? "2" : "1"));
                _rewardTrans[0].gameObject.SetActive(false);
                _rewardTrans[1].gameObject.SetActive(true);
                _rewardTrans[2].gameObject.SetActive(false);

                _rewardTrans[0].localPosition = new Vector3(-182, 0, 0);
                _rewardTrans[1].localPosition = new Vector3(0, 0, 0);
                _rewardTrans[2].localPosition = new Vector3(182, 0, 0);
            }
            else
            {
                _rewardTrans[0].Find("num").GetComponent<UILabel>().text = "x" +  gold.ToString();
                _rewardTrans[1].Find("num").GetComponent<UILabel>().text = "x" +  exp.ToString();
                _rewardTrans[1].Find("icon").GetComponent<UISprite>().spriteName = GameText.Format("common_res_icon_" + 4);
                // A missing box key or "0" gives two slots at x -102 and 102; any other value adds
                // the third slot with its box icon and spreads the slots to -182, 0 and 182.
                if (!awardInfo.Keys.Contains("box") || awardInfo["box"].ToString().Equals("0"))
                {
                    _rewardTrans[0].gameObject.SetActive(true);
                    _rewardTrans[1].gameObject.SetActive(true);
                    _rewardTrans[2].gameObject.SetActive(false);

                    _rewardTrans[0].localPosition = new Vector3(-102, 0, 0);
                    _rewardTrans[1].localPosition = new Vector3(102, 0, 0);

                    callBoxAction(2);
                }
                else
                {
                    _rewardTrans[0].gameObject.SetActive(true);
                    _rewardTrans[1].gameObject.SetActive(true);
                    _rewardTrans[2].gameObject.SetActive(true);

                    _rewardTrans[0].localPosition = new Vector3(-182, 0, 0);
                    _rewardTrans[1].localPosition = new Vector3(0, 0, 0);
                    _rewardTrans[2].localPosition = new Vector3(182, 0, 0);

                    _rewardTrans[2].Find("box").GetComponent<UISprite>().spriteName = UtilTools.GetBoxIconStr(awardInfo["box"].ToString());

                    callBoxAction(3);
                }
            }

            // Shown only after the reward slots are filled; the battle info and skill windows
            // close with it.
            _fightWin.SetActive(true);

            UIManager.DestroyWin("BattleInfoWin");
            UIManager.DestroyWin("SkillWin");

        }
    }

    /// <summary>
    /// Boss fights only; unlike a win, it shows its panel at once and needs no server reply.
    /// </summary>
    public void OnFightLose()
    {
        if (GameFightMgr.GetEnemyCreateMgr()._bossFight)
        {
            GameFightMgr.GetHeroCreateMgr().CloseSkillEffect();
            
            UtilTools.ResetCameraShake();
            UtilTools.PlaySoundEffect("Sounds/battle_lose", 2.0f);

            _fightLose.SetActive(true);

            UIManager.DestroyWin("BattleInfoWin");
            UIManager.DestroyWin("SkillWin");

            _delayOperate = false;
            Invoke("delayOperation", 0.6f);
        }
    }

    //飛金幣
    public GameObject AddFlyGold(Vector3 pos, ulong value)
    {
        // The gold icon flies to local (0, 527, 0) in 0.8 s while a +value label beside it rises
        // to local y 40 in 1 s; flyGoldOver destroys each when its move ends.
        GameObject goGold = (GameObject) UnityEngine.Object.Instantiate(_goldSpPrefab);

        goGold.transform.parent = _hudContainer.transform;
        Vector3 v = UtilTools.WorldPosToUIPos(pos);
        goGold.transform.position = new Vector3(v.x,  v.y, 0f);
        goGold.transform.localScale = new Vector3(1f, 1f, 1f);
        goGold.SetActive(true);

        
        GameObject goLabel = NGUITools.AddChild(_hudContainer, _damageLabelPrefab);
        var label = goLabel.GetComponent<UILabel>();
        goLabel.transform.Find("icon").gameObject.SetActive(false);
        // Offset 0.2 world units to the right of the icon.
        label.transform.position = new Vector3(v.x + 0.2f,  v.y,  0f);
        label.transform.localScale = new Vector3(1f, 1f, 1f);
        label.gameObject.SetActive(true);
        label.text = "[FFF700]+" + UtilTools.GetShortStringNumber(value);

        Hashtable animat = new Hashtable();
        animat.Clear();
        animat.Add("time", 1.0f);
        animat.Add("y", 40);
        animat.Add("islocal", true);
        animat.Add("easetype", iTween.EaseType.easeOutExpo);
        animat.Add("oncomplete", "flyGoldOver");
        animat.Add("oncompletetarget", gameObject);
        animat.Add("oncompleteparams", goLabel);

        iTween.MoveTo(goLabel, animat);

        Hashtable animat2 = new Hashtable();
        animat2.Clear();
        animat2.Add("time", 0.8f);
        animat2.Add("position", new Vector3(0, 527, 0));
        animat2.Add("islocal", true);
        animat2.Add("easetype", iTween.EaseType.easeOutExpo);
        animat2.Add("oncomplete", "flyGoldOver");
        animat2.Add("oncompletetarget", gameObject);
        animat2.Add("oncompleteparams", goGold);

        iTween.MoveTo(goGold, animat2);

        return goGold;
    }

    void flyGoldOver1(GameObject go)
    {
        UnityEngine.Object.Destroy(go);
    }

    void flyGoldOver(GameObject go)
    {
        UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// Returns the bar inactive, already following targetTrans through the UI camera; the caller
    /// activates it.
    /// </summary>
    public GameObject AddEnemyHUD(Transform targetTrans)
    {
        var go = (GameObject) UnityEngine.Object.Instantiate(_enemyHUDPrefab);
        go.transform.parent = _hudContainer.transform;
        go.transform.localScale = new Vector3(0.7f, 0.65f, 0.7f);
        go.layer = _hudContainer.layer;
        go.GetComponent<UIFollowTarget>().target = targetTrans;
        go.GetComponent<UIFollowTarget>().uiCamera = GameSceneManager.uiCameraObj.GetComponent<Camera>();
        go.GetComponent<UIFollowTarget>().enabled = true;
        go.SetActive(false);
        return go;
    }


    public BattleNumberGroupMono AddFlyNumber(Transform targetTrans)
    {
        // Clones the in-scene group template on each call; returns null if the template is absent.
        GameObject goNumberGroup = FindGameObject("Container/BattleNumberGroup");
        GameObject go;
        if (goNumberGroup != null)
        {
            go = UnityEngine.Object.Instantiate(goNumberGroup) as GameObject;
            go.SetActive(true);

            // The clone takes this window's object name.
            go.name = gameObject.name;
            go.transform.parent = _hudContainer.transform;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = new Vector3(150, 0, 0);
            go.layer = _hudContainer.layer;
            UIFollowTarget uifollow = go.GetComponent<UIFollowTarget>();
            uifollow.target = targetTrans;
            uifollow.uiCamera = GameSceneManager.uiCameraObj.GetComponent<Camera>();

            BattleNumberGroupMono vGroup = go.GetComponent<BattleNumberGroupMono>();
            vGroup.TfTemplate = FindTransform("Container/BattleNumberGroupTemplate");
            return vGroup;
        }
        return null;
    }


    /// <summary>
    /// Same setup as AddEnemyHUD, using the hero bar template.
    /// </summary>
    public GameObject AddHeroHUD(Transform targetTrans)
    {
        var go = (GameObject) UnityEngine.Object.Instantiate(_heroHUDPrefab);
        go.transform.parent = _hudContainer.transform;
        go.transform.localScale = new Vector3(0.7f, 0.65f, 0.7f);
        go.layer = _hudContainer.layer;
        go.GetComponent<UIFollowTarget>().target = targetTrans;
        go.GetComponent<UIFollowTarget>().uiCamera = GameSceneManager.uiCameraObj.GetComponent<Camera>();
        go.GetComponent<UIFollowTarget>().enabled = true;
        go.SetActive(false);
        return go;
    }


    UILabel createDamageLabel(int value, GameObject go)
    {
        GameObject goLabel = NGUITools.AddChild(go, _damageLabelPrefab);
        var label = goLabel.GetComponent<UILabel>();
        label.transform.localPosition = new Vector3(0, 0, 0);
        label.transform.localScale = new Vector3(1.35f, 1.35f, 1.35f);
        label.gameObject.SetActive(true);
        // Zero shows "Miss"; negatives are red and positives green, e.g. -30 red, 30 green.
        if (value == 0)
        {
            label.text = "Miss";
        }
        else
        {
            label.text = value <= 0 ? "[FF0000FF]" + value : "[00FF00FF]" + value;
        }

        return label;
    }

    UILabel createSkillLabel(string value, int hurtProp, GameObject go)
    {
        GameObject goLabel = NGUITools.AddChild(go, _damageLabelPrefab);
        var label = goLabel.GetComponent<UILabel>();
        label.depth = 600;
        label.transform.localPosition = new Vector3(180, 0, 0);
        label.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
        label.gameObject.SetActive(true);
        // The format key ends in hurtProp, so each hurt type has its own format string around
        // value.
        label.text = GameText.Format("common_prop_str_color_" + hurtProp, value);
        return label;
    }
    /// <summary>
    /// 創建跳出的buff字符
    /// </summary>
    /// <param name="value"></param>
    /// <param name="go"></param>
    /// <returns></returns>
    UILabel createBuffLabel(string value, int side, GameObject go)
    {
        GameObject goLabel = NGUITools.AddChild(go, _damageLabelPrefab);
        var label = goLabel.GetComponent<UILabel>();

        // Next(0, 21) yields 0 to 20, so the label starts up to 300 units from centre, signed by
        // side; e.g. val2 4 with side -1 gives y -60.
        int val2 = _randomFactory.Next(0, 21);
        label.transform.localPosition = new Vector3(0, 15 * val2 * side);
        label.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        label.gameObject.SetActive(true);
        label.fontSize = 28;
        label.text = value;
        return label;
    }

    /// <summary>
    /// 顯示buff提示
    /// </summary>
    /// <param name="text"></param>
    /// <param name="side">運動方向</param>
    /// <param name="time">作用時間</param>
    /// <param name="iconStr">圖標</param>
    public void ShowBuffLabel(string text, int side, float time, string iconStr)
    {
        UILabel label = createBuffLabel(text, side, _jumpContainer);
        // A null iconStr keeps the template's icon sprite.
        if (iconStr != null)
        {
            var icon = label.transform.Find("icon").GetComponent<UISprite>();
            icon.spriteName = iconStr;
        }

        Hashtable animat = new Hashtable();
        animat.Clear();
        animat.Add("time", time);
        // Moves to local x 640 over the given time with linear easing; OnDamageComplete then
        // destroys it.
        animat.Add("x", 640);
        animat.Add("islocal", true);
        animat.Add("easetype", iTween.EaseType.linear);
        animat.Add("oncomplete", "OnDamageComplete");
        animat.Add("oncompletetarget", gameObject);
        animat.Add("oncompleteparams", label.gameObject);
        iTween.MoveTo(label.gameObject, animat);
    }

    public void ShowMyDamage(int value, GameObject go)
    {
        UILabel label = createDamageLabel(value, go);
        Hashtable animat = new Hashtable();
        animat.Clear();
        animat.Add("time", 0.8f);
        // Stacks concurrent labels: with two still moving, the third ends at 250 + 2 × 25 = 300.
        // OnMoveComplete lowers the count again.
        animat.Add("y", 250 + _damageTextCount*25);
        animat.Add("islocal", true);
        animat.Add("oncomplete", "OnMoveComplete");
        animat.Add("oncompletetarget", gameObject);
        animat.Add("oncompleteparams", label.gameObject);
        iTween.MoveTo(label.gameObject, animat);
        _damageTextCount++;
    }

    public void ShowSkillInfo(int skillID ,GameObject go)
    {
        var configData = Utils.Singleton<ConfigDataMgr>.getInstance().ObjectSkillCfg.GetDataByKey(skillID);
        
        // An unknown skill id shows nothing.
        if (configData == null)
        {
            return;
        }
        
        UILabel label = createSkillLabel(configData.name, configData.hurt_type, go);

        var icon = label.transform.Find("icon").GetComponent<UISprite>();
        icon.spriteName = configData.icon;
        Hashtable animat = new Hashtable();
        animat.Clear();
        animat.Add("time", 0.8f);
        animat.Add("y", 250);
        animat.Add("islocal", true);
        animat.Add("oncomplete", "OnDamageComplete");
        animat.Add("oncompletetarget", gameObject);
        animat.Add("oncompleteparams", label.gameObject);
        iTween.MoveTo(label.gameObject, animat);
    }

    public void ShowDamage(int value, GameObject go)
    {
        UILabel label = createDamageLabel(value, go);
        Hashtable animat = new Hashtable();
        animat.Clear();
        animat.Add("time", 0.8f);
        // Unlike ShowMyDamage, every label ends at the same height, 250.
        animat.Add("y", 250);
        animat.Add("islocal", true);
        animat.Add("oncomplete", "OnDamageComplete");
        animat.Add("oncompletetarget", gameObject);
        animat.Add("oncompleteparams", label.gameObject);
        iTween.MoveTo(label.gameObject, animat);
    }

    public void UpdateWin()
    {

    }

    void OnDamageComplete(GameObject go)
    {
        UnityEngine.Object.Destroy(go);
    }
    /// <summary>
    /// ShowMyDamage's labels end here, lowering the counter that it raised.
    /// </summary>
    void OnMoveComplete(GameObject go)
    {
        _damageTextCount--;
        OnDamageComplete(go);
    }

    // Use this for initialization
    void Start()
    {
        
    }

    void debugShow()
    {
        if (_jarTools != null)
        {
            // Kilobytes to megabytes by integer division, e.g. 3,145,728 KB gives 3072.
            long memory = _jarTools.getAvailableMemoryKB() / 1024;
            long memory2 = _jarTools.getTotalMemoryKB() / 1024;
            int cpu = _jarTools.getCPUMaxFreqM();

            _debugLabel.text = "Cpu: " + cpu + " Mem: " + memory + "/" + memory2;
        }
    }

    /// <summary>
    /// 顯示debug
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowDebug(bool isShow = true)
    {
        // Refreshes once a second only when the user debug switch is 1; any other case stops the
        // refresh and clears the label.
        if (isShow && UserSetWinController.getDebugSwitch() == 1)
        {
            InvokeRepeating("debugShow", 0.0f, 1.0f);
        }
        else
        {
            CancelInvoke("debugShow");
            _debugLabel.text = string.Empty;
        }
    }

    public void DestoryCallBack()
    {
        // Stops the repeating debugShow when the controller destroys the window.
        ShowDebug(false);
    }
    // Update is called once per frame
    void Update()
    {
        // Mirrors the left mouse button into GameFightMgr each frame: a press sets IsMouseDown and
        // a release clears it.
        if (Input.GetMouseButtonDown(0))
        {
            GameFightMgr.GetMgr().IsMouseDown = true;
        }
        else
        {
            if (Input.GetMouseButtonUp(0))
            {
                GameFightMgr.GetMgr().IsMouseDown = false;
            }
        }
    }
}
