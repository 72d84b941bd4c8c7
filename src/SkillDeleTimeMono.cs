/*
 * Drives the popup that spends diamonds on a skill. It shows the controller's diamondCount on the
 * buy button. On a click, it checks the player's diamonds, then posts to "/skill/frush" with the
 * player id and the one-based skill id. On a success code, it tells SkillWinController to
 * reinitialize that skill's time and closes the popup. Widgets are bound in content, which
 * UpdateWin calls.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UI.Controller;

public class SkillDeleTimeMono : BaseMono
{
    private const string _container = "Container";

    private SkillDeleTimeController _controller;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        _controller = (SkillDeleTimeController)UIManager.GetControler("SkillCDWin");
    }

    private void content()
    {
        GameObject close = FindTransform("Container/bg/close_btn").gameObject;
        GameObject buyBtn = FindTransform("Container/bg/buy_btn").gameObject;

        UILabel diamondCount = FindTransform("Container/bg/buy_btn/diamond_lab").GetComponent<UILabel>();
        diamondCount.text = UtilTools.GetShortStringNumber(_controller.diamondCount);

        UIEventListener.Get(close).onClick = onClickClose;
        UIEventListener.Get(buyBtn).onClick = onClickBuy;
    }

    private void onClickBuy(GameObject btn)
    {
        // With too few diamonds, for example 50 against a cost of 80, the popup shows a message
        // and closes without sending a request.
        if (GameDataMgr.PLAYER_DATA.Diamond < (ulong)_controller.diamondCount)
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
            _controller.GoBack(); 
            return;
        }

        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f);
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        // Index 0 sends id "1".
        dict.Add("id", (_controller.index + 1).ToString());
        HttpHelper.GetMgr().SendRequest(dict, "/skill/frush", receiveSkillCDCall);
    }

    private void receiveSkillCDCall(JsonData data)
    {
        // Hidden before any check, so a null or failed response does not leave the overlay up.
        UtilTools.HideWaitWin(WaitFlag.Unkown);

        if (data == null)
        {
            Debug.LogError("receiveSkillCDCall get null json");
            return;
        }

        // Same test as HttpUtil.IsBackSucc, written inline. On any other code the popup stays
        // open.
        if (data["code"].Equals((JsonData)"0"))
        {
            SkillWinController skillController = UIManager.GetControler<SkillWinController>();
            // The skill window may not be open, so the reset is skipped when its controller is
            // missing.
            if(skillController != null)
            {
                skillController.initSkillTime( _controller.index );
            }
            _controller.GoBack(); 
        } 
    }

    private void onClickClose(GameObject btn)
    {
        _controller.GoBack(); 
    }

    public void UpdateWin()
    {
        content();
    }

    public void DestoryCallBack()
    { }
}
