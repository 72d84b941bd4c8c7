/*
 * Shows another player's formation in a window that opens only after the server replies.
 * OpenByPlayerId finds the registered controller, which puts up a wait overlay and requests the
 * player's info. The reply handler hides the overlay, stores the data block, creates the window
 * and then raises SET_FORMATION_DATA so the window's mono can fill itself.
 */
using LitJson;
using System.Collections.Generic;
using UI.Controller;
using UI.Manager;
using UnityEngine;
using Utils;

//FormationLookController
public class FormationLookController : ControllerBase
{
    private FormationLookMono _mono;
    public JsonData formationData;
    public FormationLookController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Rank/FormationLookWin.prefab" };
    }
    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<FormationLookMono>();

    }

    protected override void UIDestroyCallback()
    {
        if(_mono != null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }

    }

    void OnDestroy()
    {

    }
    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(sName);
    }

    public void GoBack(GameObject go)
    {
        GoBack();
    }

    void GetLookFormation(int playerId)
    {
        Dictionary<string, string> source = new Dictionary<string, string>();
        source.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        source.Add("pid", playerId.ToString());

        UtilTools.ShowWaitWin(WaitFlag.FormationLook);
        HttpHelper.GetMgr().SendRequest(source, "/guild/playerinfo", OnGuildPlayerInfoHandler);
    }

    void OnGuildPlayerInfoHandler(JsonData value)
    {
        UtilTools.HideWaitWin(WaitFlag.FormationLook);
        // A failed reply, or one without a data key, leaves the window unopened; only the wait
        // overlay is hidden.
        if (HttpUtil.IsBackSucc(value) && value.Keys.Contains("data"))
        {
            formationData = value["data"];
            // The window is created before the event is raised, because the mono registers its
            // SET_FORMATION_DATA handler when it wakes.
            UIManager.CreateWin(sName);
            EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
            LogSys.LogWarning("----->" + value["data"].ToString());
            args.AddArg("data", value["data"]);
            CallUIEvent(EventManager.UIEventID.SET_FORMATION_DATA, args);
        }
    }
    public static void OpenByPlayerId(int playerId)
    {
        FormationLookController ctrl = UIManager.GetControler<FormationLookController>();
        if (ctrl != null)
        {
            ctrl.GetLookFormation(playerId);
        }
    }
}
