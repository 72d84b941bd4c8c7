/*
 * Drives both creating and editing a family over HTTP. OpenByType sets eType so the mono can
 * choose create or change mode. CreatFamily and ChangeFamily build the request parameters, keep
 * them in _createDic, show a wait window and send to /guild/create or /guild/edit. On a successful
 * reply the callbacks hide the wait window, close this window and push the saved values into
 * FAMILY_DATA before refreshing the views that show them.
 */
using UI.Controller;
using System.Collections.Generic;
using Utils;
using UnityEngine;
using LitJson;

public class FamilyCreateController : UI.Controller.ControllerBase
{
    FamilyCreateMono _mono;
    public FamilyCreateType eType;

    /// <summary>
    /// Parameters of the latest create or edit request, all stored as strings. The success
    /// callbacks parse them back to ints, so the keys written here must match the keys read there.
    /// </summary>
    private Dictionary<string, string> _createDic;

    public FamilyCreateController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.HIGHT;
        this.prefabsPath = new string[] { "UI/Family/FamilyCreateWin.prefab" };
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE, OnFamilyMemberList);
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
        _mono = winObject.AddComponent<FamilyCreateMono>();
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


    /// <summary>
    /// 创建家族
    /// </summary>
    public void CreatFamily(int iconId,string name, string notice, int limit, int charm)
    {
        // cid is the player's id. icon, type and glamour carry the icon id, the 1-based limit
        // index and the required charm; for example, icon 3, type 2 and glamour 300 are sent as
        // "3", "2" and "300".
        Dictionary<string, string> dic = new Dictionary<string, string>();

        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dic.Add("name", name);
        dic.Add("icon", iconId.ToString());
        dic.Add("ano", notice);
        dic.Add("type", limit.ToString());
        dic.Add("glamour", charm.ToString());

        _createDic = dic;

        UtilTools.ShowWaitWin(WaitFlag.FamilyCreate, 10, null, 0.5f);
        HttpHelper.GetMgr().SendRequest(dic, "/guild/create", OnCreateFamilySucc);
    }

 

    public void OnCreateFamilySucc(JsonData value)
    {
        UtilTools.HideWaitWin(WaitFlag.FamilyCreate);
        if (HttpUtil.IsBackSucc(value))
        {
            UIManager.DestroyWin(this.sName);
            
            // These values come from _createDic, not from the reply, so the stored family data
            // matches what was sent. The new family id is then read from the guild field of the
            // reply's data.
            int iconId = int.Parse(_createDic["icon"]);
            string name = _createDic["name"];
            string notice = _createDic["ano"];
            int limit = int.Parse(_createDic["type"]);
            int charm = int.Parse(_createDic["glamour"]);

            GameDataMgr.FAMILY_DATA.SetFamilyData(iconId, name, notice, limit, charm);
            UIManager.CreateWin("FamilyDetailWin");
            int fId = HttpUtil.GetInt(value["data"], "guild");
            GameDataMgr.PLAYER_DATA.FamilyID = fId;
        }
    }



    /// <summary>
    /// 家族修改
    /// </summary>
    public void ChangeFamily( int iconId,  string notice, int limitIndex, int charmValue)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();

        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dic.Add("icon", iconId.ToString());
        // Only the notice goes through StrFilter. No name is sent, because the name can't be
        // edited here.
        dic.Add("ano", GameText.Instance.StrFilter(notice));
        dic.Add("type", limitIndex.ToString());
        dic.Add("glamour", charmValue.ToString());

        _createDic = dic;

        UtilTools.ShowWaitWin(WaitFlag.FamilyEdit, 10, null, 0.5f);
        HttpHelper.GetMgr().SendRequest(dic, "/guild/edit", OnChangeFamilySucc);
        OnChangeFamilySucc(null);
    }

    void OnChangeFamilySucc(JsonData value)
    {
        UtilTools.HideWaitWin(WaitFlag.FamilyEdit);
        if (HttpUtil.IsBackSucc(value))
        {
            UIManager.DestroyWin(this.sName);
            int iconId = int.Parse(_createDic["icon"]);
            string notice = _createDic["ano"];
            int limit = int.Parse(_createDic["type"]);
            int charm = int.Parse(_createDic["glamour"]);
            // The edit request carries no name, so the name already held in FAMILY_DATA is passed
            // back in unchanged.
            GameDataMgr.FAMILY_DATA.SetFamilyData(iconId, GameDataMgr.FAMILY_DATA.FamilyName, notice, limit, charm);
            // The detail window is refreshed only if its controller is registered. After that,
            // chat's family view is updated and FAMILY_INFO_UPDATE listeners, such as the detail
            // mono, are told of the change.
            FamilyDetailController  fc= UIManager.GetControler<FamilyDetailController>();
            if (fc != null)
            {
                fc.UpdateFormChange();
            }
            ChatMainWinController cmc = UIManager.GetControler<ChatMainWinController>();
            cmc.UpdateFamilyChat();
            EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_INFO_UPDATE, null);
        }
    }

    void OnFamilyMemberList(EventManager.EventMultiArgs args)
    {
        if (eType == FamilyCreateType.Create)
        {
        }
    }




    /// <summary>
    /// This must run before the window is built, because FamilyCreateMono reads eType in
    /// ReplaceAwake to set up its title, buttons and name input.
    /// </summary>
    public static void OpenByType(FamilyCreateType type=FamilyCreateType.Create)
    {
        FamilyCreateController fcc= UIManager.GetControler<FamilyCreateController>();
        if (fcc != null)
        {
            fcc.eType = type;
            UIManager.CreateWin("FamilyCreateWin");
        }
    }
}
