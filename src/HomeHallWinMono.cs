/*
 * Builds and drives the home hall view. On awake it copies the house values from
 * HomeHallWinController. UpdateWin then runs content, which looks up widgets and wires handlers,
 * and selfOrOther, which shows either the own-home bottom bar or the visiting bar. Own-home mode
 * shows charm and clean values and opens the cleaning shop on a short tap of the room. Visiting
 * mode lets the player like the other home. The praise slider, chest claim, share effect, bouncing
 * hand hint and clean effects run through NGUI listeners, iTween callbacks and Invoke timers named
 * by method string.
 */
using UnityEngine;
using System.Collections;
using Utils;
using System.Collections.Generic;
using LitJson;

public class HomeHallWinMono : BaseMono
{
    #region 容器与控制器
    const string _container = "Container";
    HomeHallWinController _controller;
    #endregion
    #region 数据
    int charmValue;
    int cheanCount;
    /// <summary>
    /// Snapshot of the player's home praise count at awake, shown only in the access count label.
    /// </summary>
    int goodCount1;
    int spotCount;
    //家园点赞数
    int goodCount = GameDataMgr.PLAYER_DATA.homePraiseCount;
    /// <summary>
    /// Praise target: the slider is full at this count, and the chest can be claimed only once the
    /// player's count reaches it.
    /// </summary>
    int goodMaxCount = 20;
    //点赞标签
    string spotName = "魅力玩家";
    //清洁物品id
    public int clearGoodsId = 0;
    static int homeTest = 50001;
    #endregion
    #region 组件
    //成就红点
    public GameObject achieveRed;
    #endregion
    #region 对象
    Transform actionObject;
    GameObject handImg;
    #endregion
    GameObject acheveBtn;
    GameObject showBtn;
    /// <summary>
    /// Id handed to ShareHomeRequest: the player's own Pid in own-home mode, otherwise the
    /// controller's otherRoleId, set in content.
    /// </summary>
    int showId;
    /// <summary>
    /// 是否自己的房间
    /// </summary>
    bool isSelfOrOtherHome;
    UILabel roomLab;
    UILabel charmNumLab;
    UISprite goodBtn;
    UISlider slider;
    UILabel sliderLab;
    /// <summary>
    /// 是否是长按房间
    /// </summary>
    bool isPressRoom;
    /// <summary>
    /// 是否长按成就
    /// </summary>
    bool isPressAccess = false;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        _controller = UI.Controller.UIManager.GetControler("HomeHallWin") as HomeHallWinController;
        // These values come from the controller's itemData, which openHouseHall fills before
        // adding this component; for another home only otherPaise is set there.
        charmValue = _controller.itemData.glamour;
        cheanCount = _controller.itemData.clean;
        goodCount1 = GameDataMgr.PLAYER_DATA.homePraiseCount;
        spotCount = _controller.itemData.otherPaise;
        isSelfOrOtherHome = _controller.isSelfOrOtherHome;
    }

    /// <summary>
    /// Called by the cleaning shop after a purchase. timeNum replaces the charm text, and cleanNum
    /// is added to the number currently shown in roomLab, capped at 100: for example, 85 plus 20
    /// gives 105, shown as 100. This relies on roomLab and charmNumLab, which content only looks up
    /// in own-home mode, and on roomLab holding a plain integer, since its text is parsed back.
    /// </summary>
    public void setCharmAndClean(int timeNum, int cleanNum)
    {
        charmNumLab.text = string.Format(GameText.GetStr("home_charm_down"), UtilTools.GetShortStringNumber(timeNum));
        int cleanping = cleanNum + int.Parse(roomLab.text);
        if (cleanping > 100)
        {
            cleanping = 100;
        }
        roomLab.text = UtilTools.GetShortStringNumber(cleanping);
    }

    /// <summary>
    /// 隐藏窗口
    /// </summary>
    /// <param name="isShow"></param>
    public void HideWin(bool isShow)
    {
        // Showing is delayed 0.3 seconds through an Invoke of delayShowWin, while hiding happens
        // at once.
        if (isShow == true)
        {
            base.Invoke("delayShowWin", 0.3f);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 显示窗口
    /// </summary>
    private void delayShowWin()
    {
        this.gameObject.SetActive(true);
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void content()
    {
        // Looks up the widgets and wires their handlers, then runs praiseInfo, TreasureBoxAction
        // and jumpHand, which depend on slider, sliderLab and the access image found here. It runs
        // again on every UpdateWin.
        actionObject = FindTransform("Container/action_panel");
        slider = FindTransform("Container/content/func_sign/good_btn/lb_bg").GetComponent<UISlider>();
        sliderLab = FindTransform("Container/content/func_sign/good_btn/lb_bg/lb_lab").GetComponent<UILabel>();
        UILabel accessLab = FindTransform("Container/bottom1_content/access_count_lab").GetComponent<UILabel>();
        accessLab.text = UtilTools.GetShortStringNumber(goodCount1);
        //挑战按钮
        GameObject battle = FindTransform("Container/content/func_sign/battle_btn").gameObject;
        UIEventListener.Get(battle).onClick = onClickBattle;
        //好评按钮
        goodBtn = FindTransform("Container/content/func_sign/good_btn").GetComponent<UISprite>();
        UIEventListener.Get(goodBtn.gameObject).onClick = onClickGood;
        // Only own-home mode looks up charmNumLab and roomLab and wires the room's tap and press
        // handlers; visiting mode hides the room panel and shares otherRoleId instead.
        if (isSelfOrOtherHome == true)
        {
            GameObject bottomMaskObj = FindGameObject("Container/content/room_bg");
            charmNumLab = FindTransform("Container/content/room_bg/charm_txt/charm_num_txt").GetComponent<UILabel>();
            roomLab = FindTransform("Container/content/room_bg/clean_lab/clean_count_lab").GetComponent<UILabel>();
            charmNumLab.text = string.Format(GameText.GetStr("home_charm_down"), UtilTools.GetShortStringNumber(charmValue));
            roomLab.text = UtilTools.GetShortStringNumber(cheanCount);
            var go = FindTransform("Container/content/room_bg").gameObject;
            UIEventListener.Get(go).onClick += onClickClean;
            UIEventListener.Get(go).onPress += onPressRoom;
            bottomMaskObj.SetActive(true);
            showId = GameDataMgr.PLAYER_DATA.Pid;
        }
        else
        {
            showId = _controller.otherRoleId;
            GameObject bottomMaskObj = FindGameObject("Container/content/room_bg");
            bottomMaskObj.SetActive(false);
        }
        //家园成就
        acheveBtn = FindTransform("Container/content/func_sign/achieve_btn").gameObject;
        UIEventListener.Get(acheveBtn).onClick = onClickAchieve;
        //展示家园
        showBtn = FindTransform("Container/content/func_sign/show_btn").gameObject;
        UIEventListener.Get(showBtn).onClick = onClickShow;
        //成就红点
        achieveRed = this.FindGameObject("Container/content/func_sign/achieve_btn/red");
        //点赞数量
        praiseInfo();
        //宝箱背包提醒
        TreasureBoxAction();
        //创建手指
        jumpHand();
    }
    /// <summary>
    /// 点赞数量
    /// </summary>
    private void praiseInfo()
    {
        // The slider value is goodCount over goodMaxCount: for example, 5 praises give 5 / 20 =
        // 0.25, and the label shows both numbers through the home_lb format.
        slider.value = goodCount * 1.0f / goodMaxCount;
        sliderLab.text = string.Format(GameText.GetStr("home_lb"), goodCount, goodMaxCount);
    }
    /// <summary>
    /// 挑战关卡
    /// </summary>
    /// <param name="btn"></param>
    private void onClickBattle(GameObject btn)
    {
        GameFightMgr.GetLevelMgr().EnterFightLevel();
    }
    /// <summary>
    /// 成就系统
    /// </summary>
    /// <param name="btn"></param>
    private void onClickAchieve(GameObject btn)
    {
        UI.Controller.UIManager.CreateWin("AchievementWin", false, null, false);
    }
    /// <summary>
    /// 展示家园
    /// </summary>
    /// <param name="btn"></param>
    private void onClickShow(GameObject btn)
    {
        // Sharing needs a family, so with FamilyID 0 only a message is shown. Otherwise the
        // success message appears before the chat controller is looked up, and the share request
        // goes out only if that controller exists.
        if (GameDataMgr.PLAYER_DATA.FamilyID == 0) {
            UtilTools.ShowMessage(GameText.GetStr("home_show_no_success"),"[24fcff]");
            return ;
        }
        UtilTools.ShowMessage(GameText.GetStr("home_show_success"),"[24fcff]");
        ChatMainWinController _controller = UI.Controller.UIManager.GetControler<ChatMainWinController>();
        if (_controller != null)
        {
            _controller.ShareHomeRequest(showId);
        }
    }
    /// <summary>
    /// 点赞
    /// </summary>
    /// <param name="btn"></param>
    private void onClickGood(GameObject btn)
    {
        // The chest can be claimed once, because an earlier success sets isReceivePraise. It also
        // requires the player's praise count to reach goodMaxCount before /chest/likechest is
        // requested.
        if (GameDataMgr.PLAYER_DATA.isReceivePraise == true)
        {
            UtilTools.ShowMessage(GameText.GetStr("home_praise_tip"),"[24fcff]");
            return;
        }
        if (GameDataMgr.PLAYER_DATA.homePraiseCount < goodMaxCount)
        {
            UtilTools.ShowMessage(GameText.GetStr("home_praise_no_tip"),"[24fcff]");
            return;
        }
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(dic, "/chest/likechest", receiveBoxCall);
    }
    /// <summary>
    /// 领取宝箱回调
    /// </summary>
    /// <param name="data"></param>
    private void receiveBoxCall(LitJson.JsonData data)
    {
        // The claimed flag is set only when the reply counts as a success, so after a failed
        // request the button can be tried again.
        if (HttpUtil.IsBackSucc(data))
        {
            GameDataMgr.PLAYER_DATA.isReceivePraise = true;
            UtilTools.ShowBoxRewards(data, string.Empty);
        }
    }
    /// <summary>
    /// 清洁
    /// </summary>
    /// <param name="btn"></param>
    private void onClickClean(GameObject btn)
    {
        // A tap that ends a long press is swallowed and clears the flag, so only short taps open
        // the cleaning shop.
        if (isPressRoom)
        {
            isPressRoom = false;
            return;
        }
        UI.Controller.UIManager.CreateWin("CleanShopWin", false, null, false);
    }
    /// <summary>
    /// 长按房间
    /// </summary>
    /// <param name="btn"></param>
    private void onPressRoom(GameObject btn, bool isBool)
    {
        // Pressing starts a 0.3 second timer, and releasing before it fires cancels it, so
        // isPressRoom is set only by presses that last at least 0.3 seconds.
        if (isBool == true)
        {
            isPressRoom = false;
            base.Invoke("LongPressRoomFunc", 0.3f);
        }
        else
        {
            base.CancelInvoke("LongPressRoomFunc");
        }
    }

    /// <summary>
    /// 执行长按房间
    /// </summary>
    private void LongPressRoomFunc()
    {
        isPressRoom = true;
    }
    /// <summary>
    /// 分享家园
    /// </summary>
    /// <param name="btn"></param>
    private void onClickAccess(GameObject btn)
    {
        // The share window opens whatever the family state; the home share is recorded and the
        // hint effect removed only when the chat controller exists.
        UtilTools.ShowShareHomeWin();
        if (GameDataMgr.PLAYER_DATA.FamilyID == 0) {
            UtilTools.ShowMessage(GameText.GetStr("home_show_no_success"),"[24fcff]");
            return ;
        }
        UtilTools.ShowMessage(GameText.GetStr("home_show_success"),"[24fcff]");
        ChatMainWinController _controller = UI.Controller.UIManager.GetControler<ChatMainWinController>();
        if (_controller != null)
        {
            GameDataMgr.FAMILY_DATA.SetHomeShare();
            ClearShareEffect();
            _controller.ShareHomeRequest(showId);
        }
    }
    /// <summary>
    /// 长按成就
    /// </summary>
    /// <param name="btn"></param>
    private void onPressAccess(GameObject btn, bool isPress)
    {
        if (isPress == true)
        {
            isPressAccess = false;
            base.Invoke("LongPressAccessFunc", 0.3f);
        }
        else
        {
            base.CancelInvoke("LongPressAccessFunc");
        }
    }

    /// <summary>
    /// 执行长按成就
    /// </summary>
    private void LongPressAceessFunc()
    {
        isPressAccess = true;
    }
    /// <summary>
    /// 判断自己和其他玩家的判断逻辑
    /// </summary>
    private void selfOrOther()
    {
        GameObject bottomGo = FindTransform("Container/bottom1_content").gameObject;
        GameObject bottomTwoObj = FindTransform("Container/bottom2_content").gameObject;
        // Reads the controller's flag directly rather than the copy taken in findObject. For the
        // own home, the bottom bar opens the share handler, the achievement button follows
        // FunctionOpenUtil for open_6, and the show button is hidden. For another home, the share
        // bar and achievement button are hidden, and the show and praise controls appear with
        // spotName and the like count from spotCount.
        if (_controller.isSelfOrOtherHome == true)
        {
            //成就奖励
            UIEventListener.Get(bottomGo).onClick += onClickAccess;
            bottomTwoObj.SetActive(false);
            acheveBtn.SetActive(FunctionOpenUtil.IsShowBtn(FuncLimitType.open_6));
            showBtn.SetActive(false);
        }
        else
        {
            //家园奖励
            acheveBtn.SetActive(false);
            bottomGo.SetActive(false);
            showBtn.SetActive(true);
            bottomTwoObj.SetActive(true);
            GameObject backBtnObj = FindTransform("Container/bottom2_content/back_btn").gameObject;
            UIEventListener.Get(backBtnObj).onClick = onClickBack;
            backBtnObj.SetActive(false);
            GameObject PraiseBtnObj = FindTransform("Container/bottom2_content/praise_btn").gameObject;
            UIEventListener.Get(PraiseBtnObj).onClick = onClickPraise;
            UILabel typeLab = FindTransform("Container/bottom2_content/praise_btn/praise_bg/praise_title_lab").GetComponent<UILabel>();
            typeLab.text = spotName;
            UILabel spotLab = FindTransform("Container/bottom2_content/praise_btn/praise_bg/explain_img/explain_lab").GetComponent<UILabel>();
            spotLab.text = GameText.GetStr("home_good_title") + "  " + UtilTools.GetShortStringNumber(spotCount);
        }
        RefreshAchieveRed();
    }
    /// <summary>
    /// 刷新成就红点
    /// </summary>
    public void RefreshAchieveRed()
    {
        // Only the own home requests achievement data, with isHall set to false just before the
        // request.
        if (_controller.isSelfOrOtherHome)
        {
            //刷新家园成就红点
            Assets.Scripts.UI.Achievement.AchieveHallRed.isHall = false;
            Assets.Scripts.UI.Achievement.AchieveHallRed.AskAchievementData();
        }
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="btn"></param>
    private void onClickBack(GameObject btn)
    { }
    /// <summary>
    /// 点赞
    /// </summary>
    /// <param name="btn"></param>
    private void onClickPraise(GameObject btn)
    {
        // Sends a like for otherRoleId; PraiseCallBack hides the wait window again.
        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f, null, 0.5f);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dic.Add("id", _controller.otherRoleId.ToString());
        HttpHelper.GetMgr().SendRequest(dic, "/house/like", PraiseCallBack);
    }

    private void PraiseCallBack(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        // The code field is not checked here; a reply without is_like only hides the wait window.
        if (!data["data"].Keys.Contains("is_like"))
        {
            return;
        }
        // An is_like of 1 shows the already-liked message, and any other value counts as a new
        // like.
        if (int.Parse(data["data"]["is_like"].ToString()) == 1)
        {
            UtilTools.ShowMessage(GameText.GetStr("home_praise_tip1"),"[24fcff]");
        }
        else
        {
            // The count is raised first and rolled back if it passes 20, so it stays at most 20:
            // for example, 20 becomes 21, is reset to 20, and the slider is not redrawn.
            GameDataMgr.PLAYER_DATA.homePraiseCount += 1;
            if (GameDataMgr.PLAYER_DATA.homePraiseCount > 20)
            {
                GameDataMgr.PLAYER_DATA.homePraiseCount -= 1;
                return;
            }
            goodCount = GameDataMgr.PLAYER_DATA.homePraiseCount;
            praiseInfo();
        }
    }

    #region 宝箱动画
    /// <summary>
    /// 宝箱上面的动画
    /// </summary>
    public void TreasureBoxAction()
    {
        // While the home is not shared, effect 219 is attached to the access image under the name
        // shareEffect, which is how ClearShareEffect finds it later; once the home is shared, any
        // such effect is removed.
        if(!GameDataMgr.FAMILY_DATA.IsShare()){
            Transform go = FindTransform("Container/bottom1_content/access_btn/access_img");
            effect.EffectObject effectObject = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(go, "Effects/Prefab/effect_219.prefab", true);
            effectObject.setLocalScale(new Vector3(1.2f, 1.2f, 1.2f));
            effectObject.setLocalPosition(new Vector3(-180, 400, 0));
            effectObject.TransformName = "shareEffect";
        }else{
            ClearShareEffect();
        }
    }
    private void ClearShareEffect()
    {
        // Looks for the child named shareEffect under the access image and destroys it, and does
        // nothing when either one is missing.
        Transform go = FindTransform("Container/bottom1_content/access_btn/access_img");
        if (go != null)
        {
            Transform effect = go.Find("shareEffect");
            if (effect != null)
            {
                NGUITools.Destroy(effect.gameObject);
            }
        }
    }
    #endregion
    #region 创建手指动作
    public void jumpHand()
    {
        // jumpHand and DownHand call each other through iTween's oncomplete on this object. The
        // hand moves up 0.03 in 0.5 seconds, then after a 0.5 second delay moves down 0.03, so it
        // bobs in an endless loop.
        handImg = FindGameObject("Container/content/func_sign/good_btn/hand_img");
        Hashtable argsHandDown = new Hashtable();
        argsHandDown.Clear();
        argsHandDown.Add("islocal", true);
        argsHandDown.Add("y", 0.03f);
        argsHandDown.Add("oncomplete", "DownHand");
        argsHandDown.Add("oncompletetarget", this.gameObject);
        argsHandDown.Add("oncompleteparams", this.gameObject.name);
        argsHandDown.Add("time", 0.5f);
        iTween.MoveBy(handImg, argsHandDown);
    }
    public void DownHand()
    {
        Hashtable argsHandUp = new Hashtable();
        argsHandUp.Clear();
        argsHandUp.Add("islocal", true);
        argsHandUp.Add("y", -0.03f);
        argsHandUp.Add("delay", 0.5);
        argsHandUp.Add("oncomplete", "jumpHand");
        argsHandUp.Add("oncompletetarget", this.gameObject);
        argsHandUp.Add("oncompleteparams", this.gameObject.name);
        argsHandUp.Add("time", 0.5f);
        iTween.MoveBy(handImg, argsHandUp);
    }

    #endregion
    #region 家园清洁播放
    public void CleanAction()
    {
        // Plays effect 217 on the action panel and schedules CleanFinishAction 4.9 seconds later;
        // DestoryCallBack cancels that timer if the window closes first.
        effect.EffectObject effectObj = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(actionObject, "Effects/Prefab/effect_217.prefab", false);
        effectObj.setLocalScale(new Vector3(1.5f, 1.5f, 1.5f));
        base.Invoke("CleanFinishAction", 4.9f);
    }
    /// <summary>
    /// 清洁之后动画
    /// </summary>
    public void CleanFinishAction()
    {
        effect.EffectObject effectObject = Utils.Singleton<effect.EffectManager>.getInstance().addEffect(actionObject, "Effects/Prefab/effect_218.prefab", false);
        effectObject.setLocalScale(new Vector3(1, 1, 1));
        // clearGoodsId must already be set, as the cleaning shop does before calling CleanAction;
        // that config row supplies the cleaning and add_clean values for the message, with a line
        // break between them.
        CleaningBaseConfigItem config = Utils.Singleton<ConfigDataMgr>.getInstance().CleaningBaseCfg.GetDataByKey(clearGoodsId);
        UtilTools.ShowMessage(string.Format(GameText.GetStr("home_clearn_tip"), config.cleaning, "\n", config.add_clean),"[24fcff]");
    }
    #endregion
    public void UpdateWin()
    {
        // content must run before selfOrOther, because selfOrOther uses acheveBtn and showBtn,
        // which content finds.
        content();
        selfOrOther();
    }

    public void DestoryCallBack()
    {
        // Stops a pending CleanFinishAction so that it does not run after the window closes.
        base.CancelInvoke("CleanFinishAction");
    }
}
