/*
 * Drives a high-level popup for editing either the player's name or signature. The constructor
 * sets the window name, UI layer and prefab, UICreateCallback attaches the view component, and
 * UIDestroyCallback releases it and resets EditType and the pending name. Callers set EditName,
 * EditType and IsFreeName; the view reads them when it wakes, and OnUpdateWin makes it read them
 * again. ToChangePlayerName posts a rename, and only on a successful reply is the pending name
 * stored locally, the free flag cleared, PLAYER_NAME_CHANGE raised and the window closed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI.Controller;

/// <summary>
/// UserSetEditWinController.cs
/// 修改角色信息窗口
/// </summary>

public class UserSetEditWinController : UI.Controller.ControllerBase
{
    public string EditName;
    /// <summary>
    /// The view treats 1 as signature editing and any other value as name editing.
    /// </summary>
    public int EditType;

    /// <summary>
    /// Fixed diamond price of a rename; the view shows it as "x200" and checks the balance against
    /// it unless IsFreeName is set.
    /// </summary>
    public int COST_CHANGE_NAME
    {
        get
        {
            return 200;
        }
    }

    UserSetEditWinMono monoComponent = null;

    public bool IsFreeName = false;

    public UserSetEditWinController(string uiName)
    {
        sName = uiName;

        ELevel = UI.Controller.UILevel.HIGHT;

        prefabsPath = new string[1]{
            "UI/UserSet/UserSetEditWin.prefab"};
    }

    /// <summary>
    /// Holds the requested name between sending the request and its reply, because the handler
    /// applies it from here.
    /// </summary>
    private string _theNewName = string.Empty;

    private void OnUpdateWin()
    {
        if(monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }
    
    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<UserSetEditWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
            // Resetting means the next opening defaults to name mode unless the caller sets
            // EditType again.
            EditType = 0;
            _theNewName = string.Empty;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(sName, false, null);
    }

    public void ToChangePlayerName(string value)
    {
        string temp = value.Trim();

        // The comparison uses the trimmed text, so "Bob " counts as the same as a current name
        // "Bob".
        if (temp.Equals(GameDataMgr.PLAYER_DATA.Name))
        {
            UtilTools.ShowMessage(GameText.GetStr("user_set_exchange_same"), "[24fcff]");
            return;
        }

        if (value == null || value.Length == 0)
        {
            UtilTools.ShowMessage(GameText.GetStr("user_set_edit_title1"), "[24fcff]");
            return;
        }

        Dictionary<string, string> postData = new Dictionary<string, string>();
        postData.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        postData.Add("str", value);
        // The untrimmed value is both stored and sent.
        _theNewName = value;
        HttpHelper.GetMgr().SendRequest(postData, "/character/name", OnChageNameHandler, MaskWindow.UI_MASK_MODE.NO_MASK);
    }

    private void OnChageNameHandler(LitJson.JsonData data)
    {
        // On a failed reply nothing is changed and the window stays open.
        if (HttpUtil.IsBackSucc(data))
        {
            GameDataMgr.PLAYER_DATA.Name = _theNewName;
            IsFreeName = false;
            EventManager.EventSystem.CallEvent(EventManager.EventID.PLAYER_NAME_CHANGE, null, false);
            GoBack();   
        }
    }
}
