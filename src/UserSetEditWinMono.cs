/*
 * View component the controller attaches to the window; on awake it finds its widgets, fetches the
 * controller from UIManager by name and fills title, input text, cost badge and character limit.
 * The sure button branches on EditType: signature mode filters the text, stores it on the player
 * data and posts it, while name mode checks the free flag or diamond balance and hands the text to
 * the controller. Every path except a forwarded rename closes the window right away.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI.Controller;

public class UserSetEditWinMono : BaseMono
{
    const string _container = "Container";
    UserSetEditWinController _controller;

    #region UI

    UILabel contentLab;
    GameObject _free, _cost;
    UILabel _costLb;
    UIInput _input;

    #endregion
    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        // Lookup is by the registered name "UserSetEditWin", so the window must be registered
        // under exactly that name.
        _controller = (UserSetEditWinController)UIManager.GetControler("UserSetEditWin");
        GameObject closeBtn = FindGameObject("Container/bg/close_btn");

        _free = FindGameObject("Container/bg/free");
        _cost = FindGameObject("Container/bg/cost");
        _costLb = FindComponent<UILabel>("Container/bg/cost/Label");
        _input = FindComponent<UIInput>("Container/bg/input_img");

        UIEventListener.Get(closeBtn).onClick = onClickClose;
    }

    private void UpdateShow()
    {
        // Signature mode hides both badges; an NGUI UIInput characterLimit of 0 means no length
        // limit.
        if (_controller.EditType == 1)
        {
            _free.SetActive(false);
            _cost.SetActive(false);
            _input.characterLimit = 0;                
        }
        else {
            _free.SetActive(_controller.IsFreeName);
            _cost.SetActive(!_controller.IsFreeName);
            // Names are capped at 12 characters while typing.
            _input.characterLimit = 12;

            if (!_controller.IsFreeName)
            {
                // With the price of 200 the label reads "x200".
                _costLb.text = "x" + _controller.COST_CHANGE_NAME;
            }
        }
    }

    void onClickClose(GameObject btn)
    {
        _controller.GoBack();
    }

    void title()
    {
        UILabel titleLab = FindTransform("Container/bg/title_lab").GetComponent<UILabel>();
        titleLab.text = _controller.EditName;
    }

    void content()
    {
        contentLab = FindTransform("Container/bg/input_img/content_lab").GetComponent<UILabel>();
        GameObject sureBtn = FindTransform("Container/bg/sure_btn").gameObject;
        // The input label starts with the same EditName text used as the title.
        contentLab.text = _controller.EditName;

        UIEventListener.Get(sureBtn).onClick = onClickSure;
    }

    void onClickSure(GameObject btn)
    {
        UIInput ui = FindTransform("Container/bg/input_img").GetComponent<UIInput>();

        // An unchanged signature sends nothing and falls through to closing the window.
        if (_controller.EditType.Equals(1) && !_controller.EditName.Equals(ui.value))
        {
            // An over-long signature shows a message, then the window still closes below.
            if (ui.value.Length > 150)
            {
                UtilTools.ShowMessage(GameText.GetStr("common_sign_too_long"), "[24fcff]");
            }
            else 
            {
                // The filtered text is written to player data before the request is sent,
                // independent of the reply.
                GameDataMgr.PLAYER_DATA.Signature = GameText.Instance.StrFilter(ui.value,'*');

                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                postData.Add("str", GameDataMgr.PLAYER_DATA.Signature);
                HttpHelper.GetMgr().SendRequest(postData, "/character/guest", OnChangeGuestCall, MaskWindow.UI_MASK_MODE.NO_MASK);
            }           
        }
        else if (!_controller.EditType.Equals(1)) {
            // A free rename skips the balance check; otherwise the balance must cover
            // COST_CHANGE_NAME.
            if (_controller.IsFreeName || GameDataMgr.PLAYER_DATA.DiamondEnough(_controller.COST_CHANGE_NAME))
            {
                _controller.ToChangePlayerName(ui.value);
                // Returning keeps the window open; the controller's reply handler closes it on
                // success.
                return;
            }
            else { 
                UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
            }
        }

        // Reached in signature mode and when diamonds are short.
        _controller.GoBack();
    }

    public void OnChangeGuestCall(LitJson.JsonData data) {
        // A reply code of "0" makes UserSetWinController refresh through its OnUpdateWin.
        if (data["code"].ToString().Equals("0")) {
            UIManager.GetControler<UserSetWinController>().OnUpdateWin();
        }
    }

    public void UpdateWin()
    {
        // title and content read EditName, then UpdateShow sets badges and the input limit from
        // EditType and IsFreeName.
        title();
        content();
        UpdateShow();
    }

    public void DestoryCallBack() { 
       
    }
}   
