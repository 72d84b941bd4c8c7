/*
 * Controls the family detail window. UICreateCallback attaches FamilyDetailMono and calls
 * GetAllFamilyData on FAMILY_DATA, and the mono wires its buttons to ToBack, ToSetting and ToExit.
 * Leaving the family goes through /guild/logout; on a successful reply FamilyID is reset to 0 and
 * the window is closed.
 */
using UI.Controller;
using System.Collections.Generic;
using Utils;
using UnityEngine;
using LitJson;

public class FamilyDetailController : UI.Controller.ControllerBase
{
    FamilyDetailMono _mono;
    public FamilyDetailController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.HIGHT;
        this.prefabsPath = new string[] { "UI/Family/FamilyDetailWin.prefab" };
     }

    void OnUpdateWin()
    {
        if (_mono != null)
        {
            _mono.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<FamilyDetailMono>();
        GameDataMgr.FAMILY_DATA.GetAllFamilyData();
    }

    protected override void UIDestroyCallback()
    {
        if (_mono != null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }
    }

    void OnDestroy()
    {
      
    }

    public void ToBack(GameObject go)
    {
        UIManager.DestroyWin(this.sName);
    }

    public void ToSetting(GameObject go)
    {
        FamilyCreateController.OpenByType(FamilyCreateType.Change);
    }

    public void ToExit(GameObject go)
    {
        // A leader gets a message instead of a request and stays in the family.
        if (GameDataMgr.FAMILY_DATA.IsLeader())
        {
            UtilTools.ShowMessage(GameText.GetStr("family_eixt_leader"), "[24fcff]");
            return;
        }

        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        UtilTools.ShowWaitWin(WaitFlag.FamilyEixt, 10, null, 0.5f);
        HttpHelper.GetMgr().SendRequest(dic, "/guild/logout", OnExitSucc);
    }

    void OnExitSucc(JsonData value)
    {
        UtilTools.HideWaitWin(WaitFlag.FamilyEixt);
        // Nothing changes unless the reply reports success. The window is destroyed only if it is
        // still showing.
        if (HttpUtil.IsBackSucc(value))
        {
            ChatMainWinController cmwc = UIManager.GetControler<ChatMainWinController>();
            if (cmwc != null)
            {
                cmwc.DelMember(0, string.Empty, 1);
            }
            GameDataMgr.PLAYER_DATA.FamilyID = 0;
            if (UIManager.IsWinShow("FamilyDetailWin"))
            {
                UIManager.DestroyWin("FamilyDetailWin");
            }
        }
    }

    /// <summary>
    /// Called from FamilyCreateController after an edit. It does nothing unless the window object
    /// exists.
    /// </summary>
    public void UpdateFormChange()
    {
        if (winObject != null)
            _mono.UpdateWin();
    }
}
