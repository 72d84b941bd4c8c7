/*
 * Builds the settings window. On awake it binds the close button, then UpdateWin fills six
 * sections from player data and stored settings and wires their buttons: profile icon and name,
 * signature, music toggle, sound toggle, gift-code exchange, and logout. Name changes made
 * elsewhere refresh the name label through PLAYER_NAME_CHANGE, subscribed at awake and removed on
 * destroy. Some clicks append a digit to __iDebugCode and others reset it to "0". On close, the
 * accumulated digits are compared with one numeric value to toggle debug mode.
 */
using Scene;
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;
using Utils;
public class UserSetWinMono : BaseMono
{
    private const string _container = "Container";

    private UserSetWinController _controller;
    private string _comPath;

    //背景音乐开关
    UILabel musicLab;
    UILabel musicBtnNameLab;
    GameObject musicBtn;

    //游戏音效开关
    UILabel soundLab;
    UILabel soundBtnNameLab;
    GameObject soundBtn;

    //头像
    public UISprite headImg;

    //兑换码
    UILabel exchangeLab;

    /// <summary>
    /// 神秘代码
    /// </summary>
    string __iDebugCode = string.Empty;

    /// <summary>
    /// findObject must run before UpdateWin because item1Info builds its paths from the _comPath it
    /// sets.
    /// </summary>
    protected override void ReplaceAwake()
    {
        //创建对象
        findObject();

        UpdateWin();
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.PLAYER_NAME_CHANGE, OnPlayerNameChange);
    }

    void OnDestroy()
    {
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.PLAYER_NAME_CHANGE, OnPlayerNameChange);
    }

    /// <summary>
    /// 绑定游戏中的对象(自动)
    /// </summary>
    private void findObject()
    {
        // The controller is looked up by window name; GoBack on it closes this window.
        this._controller = (UserSetWinController)UIManager.GetControler("UserSetWin");
        GameObject closeBtnObj = FindGameObject(_container + "/content_bg/close_btn").gameObject;
        //游戏路径
        _comPath = _container + "/content_bg/content_panel/";
        UIEventListener.Get(closeBtnObj).onClick = onClickClose;
    }

    /// <summary>
    /// 第一个信息
    /// </summary>
    private void item1Info()
    {
        headImg = FindTransform(_comPath + "item1_bg/name_bg/head_bg_img/head").GetComponent<UISprite>();
        UILabel nameLab = FindTransform(_comPath + "item1_bg/name_bg/name_lab").GetComponent<UILabel>();
        GameObject nameBtnObj = FindGameObject(_comPath + "item1_bg/name_edit_btn").gameObject;
        GameObject headBtnObj = FindGameObject(_comPath + "item1_bg/head_edit_btn").gameObject;

        // Reads PLAYER_DATA directly, so building the window requires loaded player data.
        headImg.spriteName = GameDataMgr.PLAYER_DATA.Icon;
        nameLab.text = GameDataMgr.PLAYER_DATA.Name;
        // Assigning onClick replaces any earlier handler, so UpdateWin can rebind without stacking
        // callbacks.
        UIEventListener.Get(nameBtnObj).onClick = onClickEdit;
        UIEventListener.Get(headBtnObj).onClick = onClickHeadEdit;
    }


    /// <summary>
    /// 更改昵称消息
    /// </summary>
    /// <param name="args"></param>
    private void OnPlayerNameChange(EventManager.EventMultiArgs args)
    {
        // Looks the label up again rather than caching it, using the same path as item1Info.
        string comPath = _container + "/content_bg/content_panel/";
        UILabel nameLab = this.FindComponent<UILabel>(comPath + "item1_bg/name_bg/name_lab");
        nameLab.text = GameDataMgr.PLAYER_DATA.Name;
    }

    /// <summary>
    /// 编辑名字
    /// </summary>
    /// <param name="btn"></param>
    private void onClickEdit(GameObject btn)
    {
        // The edit window opens only when its controller is registered. EditName is prefilled with
        // the localized title text for name editing.
        UserSetEditWinController controller = UIManager.GetControler<UserSetEditWinController>();
        if (controller != null)
        {
            controller.EditName = GameText.GetStr("user_set_edit_title1");
            UIManager.CreateWin("UserSetEditWin");
        }
    }

    /// <summary>
    /// 编辑头像
    /// </summary>
    /// <param name="btn"></param>
    private void onClickHeadEdit(GameObject btn)
    {
        // Appends a digit to the debug sequence; the icon window opens either way.
        __iDebugCode += "3";
        UIManager.CreateWin("ChangeIconWin");
    }

    /// <summary>
    /// 第二个信息
    /// </summary>
    private void item2Info()
    {
        string comPath = _container + "/content_bg/content_panel/";
        UILabel contentLab = FindTransform(comPath + "item2_bg/content_bg/content_lab").GetComponent<UILabel>();
        GameObject nameBtnObj = FindGameObject(comPath + "item2_bg/edit_btn").gameObject;

        contentLab.text = GameDataMgr.PLAYER_DATA.Signature;
        UIEventListener.Get(nameBtnObj).onClick = onClickSignEdit;
    }

    /// <summary>
    /// 编辑签名
    /// </summary>
    /// <param name="btn"></param>
    private void onClickSignEdit(GameObject btn)
    {
        // Resets the debug sequence.
        __iDebugCode = "0";
        UserSetEditWinController controller = UIManager.GetControler<UserSetEditWinController>();
        if (controller != null)
        {
            // An empty signature is replaced by the localized placeholder. EditType is set to 1
            // for this edit.
            controller.EditName = GameDataMgr.PLAYER_DATA.Signature.Length <= 0 ?
                GameText.GetStr("user_set_edit_title2") : GameDataMgr.PLAYER_DATA.Signature;
            controller.EditType = 1;
            UIManager.CreateWin("UserSetEditWin");
        }
    }

    /// <summary>
    /// 第三个信息
    /// </summary>
    private void item3Info()
    {
        string comPath = _container + "/content_bg/content_panel/";
        musicLab = FindTransform(comPath + "item3_bg/name_bg/name_lab").GetComponent<UILabel>();
        musicBtnNameLab = FindTransform(comPath + "item3_bg/edit_btn/edit_lab").GetComponent<UILabel>();

        musicBtn = FindGameObject(comPath + "item3_bg/edit_btn").gameObject;

        bool isMusic;
        // Anything other than 1 shows music as off, including -1 and the 0 or -1 fallbacks
        // returned without player data.
        if (UserSetWinController.getMusicSwitch() == 1)
        {
            isMusic = true;
        }
        else
        {
            isMusic = false;
        }

        updateMusic(isMusic);
        UIEventListener.Get(musicBtn).onClick = onClickMusic;
    }

    /// <summary>
    /// 点击背景音乐按钮
    /// </summary>
    /// <param name="btn"></param>
    private void onClickMusic(GameObject btn)
    {
        __iDebugCode += "2";
        bool isMusic;
        // Toggles from the stored value rather than from the label, then starts or stops the
        // scene's background music to match.
        if (UserSetWinController.getMusicSwitch() == 1)
        {
            isMusic = false;
            UserSetWinController.setMusicSwitch(-1);
            GameSceneManager.getInstance().GetBGM().Stop();
        }
        else
        {
            isMusic = true;
            UserSetWinController.setMusicSwitch(1);
            GameSceneManager.getInstance().GetBGM().Play();
        }

        updateMusic(isMusic);
    }

    /// <summary>
    /// 更新背景音乐信息
    /// </summary>
    /// <param name="isMusic"></param>
    private void updateMusic(bool isMusic)
    {
        // The label shows the current state, while the button text shows the action that would
        // switch it.
        if (isMusic)
        {
            musicLab.text = GameText.GetStr("user_set_music_open");
            musicBtnNameLab.text = GameText.GetStr("user_set_close");
        }
        else
        {
            musicLab.text = GameText.GetStr("user_set_music_close");
            musicBtnNameLab.text = GameText.GetStr("user_set_open");
        }
    }

    /// <summary>
    /// 第4个信息
    /// </summary>
    private void item4Info()
    {
        string comPath = _container + "/content_bg/content_panel/";
        soundLab = FindTransform(comPath + "item4_bg/name_bg/name_lab").GetComponent<UILabel>();
        soundBtnNameLab = FindTransform(comPath + "item4_bg/edit_btn/edit_lab").GetComponent<UILabel>();

        soundBtn = FindGameObject(comPath + "item4_bg/edit_btn").gameObject;

        bool isSound;
        if(UserSetWinController.getSound() == 1)
        {
            isSound = true;
        }
        else
        {
            isSound = false;
        }

        updateSound(isSound);
        UIEventListener.Get(soundBtn).onClick = onClickSound;
    }

    /// <summary>
    /// 点击游戏音效
    /// </summary>
    /// <param name="btn"></param>
    private void onClickSound(GameObject btn)
    {
        __iDebugCode += "1";
        bool isSound;
        // Only the stored flag changes; no audio is started or stopped here.
        if (UserSetWinController.getSound() == 1)
        {
            isSound = false;
            UserSetWinController.setSound(-1);
        }
        else
        {
            isSound = true;
            UserSetWinController.setSound(1);
        }

        updateSound(isSound);
    }

    /// <summary>
    /// 更新游戏音效
    /// </summary>
    /// <param name="isSound"></param>
    private void updateSound(bool isSound)
    {
        if (isSound)
        {
            soundLab.text = GameText.GetStr("user_set_sound_open");
            soundBtnNameLab.text = GameText.GetStr("user_set_close");
        }
        else
        {
            soundLab.text = GameText.GetStr("user_set_sound_close");
            soundBtnNameLab.text = GameText.GetStr("user_set_open");
        }
    }

    /// <summary>
    /// 第5个信息
    /// </summary>
    private void item5Info()
    {
        string comPath = _container + "/content_bg/content_panel/";
        exchangeLab = FindTransform(comPath + "item5_bg/content_bg/content_lab").GetComponent<UILabel>();
        GameObject exchangeBtnObj = FindGameObject(comPath + "item5_bg/exchange_btn").gameObject;

        UIEventListener.Get(exchangeBtnObj).onClick = onClickExchange;
    }

    private void onClickExchange(GameObject btn)
    {
        __iDebugCode = "0";
        // An empty code shows a tip and sends no request.
        if (exchangeLab.text == string.Empty)
        {
            UtilTools.ShowMessage(GameText.GetStr("user_set_exchange_tip"), "[24fcff]");
            return;
        }

        Dictionary<string, string> sendParam = new Dictionary<string, string>();//请求参数
        sendParam.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        sendParam.Add("code", exchangeLab.text);
        // Sends the player id and the code to /gift/change, with OnExchangeHandler as the only
        // callback passed.
        HttpHelper.GetMgr().SendRequest(

            sendParam,

            "/gift/change",//请求连接

            new HttpHelper.DictDelegate(OnExchangeHandler),//成功回调

            -1
            );
        // The input is cleared right after sending, before any reply arrives.
        exchangeLab.text = string.Empty;
    }


    /// <summary>
    /// 兑换码回调
    /// </summary>
    /// <param name="value"></param>
    private void OnExchangeHandler(LitJson.JsonData value)
    {
        // A success message appears only when the reply passes IsBackSucc; other replies show
        // nothing here.
        if (HttpUtil.IsBackSucc(value))
        {
            UtilTools.ShowMessage(GameText.GetStr("user_set_exchange_succ"), "[24fcff]");
        }
    }

    /// <summary>
    /// 第6个信息
    /// </summary>
    private void item6Info()
    {
        string comPath = _container + "/content_bg/content_panel/";
        GameObject cancelBtnObj = FindGameObject(comPath + "item6_bg/cancel_btn").gameObject;

        UIEventListener.Get(cancelBtnObj).onClick = onClickCancel;
    }

    /// <summary>
    /// 点击退出
    /// </summary>
    /// <param name="btn"></param>
    private void onClickCancel(GameObject btn)
    {
        // Logs out before closing the window.
        UtilTools.LoginOut();
        _controller.GoBack();
    }

    /// <summary>
    /// 关闭按钮 
    /// </summary>
    /// <param name="btn"></param>
    private void onClickClose(GameObject btn)
    {
        try
        {
            // int.Parse throws on an empty or non-numeric sequence, or on one too large for int.
            // The empty catch swallows that, so the window still closes.
            int iId = int.Parse(this.__iDebugCode);
            // Matching the one accepted value flips the stored debug flag and asks an open battle
            // window to show its debug view.
            if (iId == 11322)
            {
                UserSetWinController.setDebugSwitch(-1 * UserSetWinController.getDebugSwitch());
                NormalBattleWinController debugController = UIManager.GetControler<NormalBattleWinController>();
                if(debugController != null)
                {
                    debugController.ShowDebug();
                }
            }
        }
        catch
        {

        }
        _controller.GoBack();
    }

    /// <summary>
    /// 更新UI
    /// </summary>
    public void UpdateWin()
    {
        // Each call re-finds its nodes and reloads values, so this also serves as a full refresh.
        item1Info();
        item2Info();
        item3Info();
        item4Info();
        item5Info();
        item6Info();
    }

    public void DestoryCallBack()
    {
        // Clears the digit sequence when the window is destroyed.
        __iDebugCode = string.Empty;
    }
}
