/*
 * Opens the achievement window at HIGHT level, but attaches its content component only after the
 * server answers. Creation shows a wait window and posts the player id to /achieve/init. The reply
 * handler hides the wait window, keeps the reply's data object in achievementData and then adds
 * AchievementWinMono. Destruction runs the component's teardown and drops it, and GoBack closes
 * the window by name.
 */
using System.Collections.Generic;
using UI.Controller;
using GameSystem;
using LitJson;

public class AchievementWinController : ControllerBase
{

    private AchievementWinMono monoComponent;
    public JsonData achievementData;

    public AchievementWinController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.HIGHT;
        this.prefabsPath = new string[] { "UI/Achievement/AchievementWin.prefab" };
    }

    private void OnUpdateWin()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10.0f, null, 0.5f);

        Dictionary<string, string> _sendDict = new Dictionary<string, string>();
        _sendDict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(_sendDict, "/achieve/init", receiveReceControllerCall);
    }

    private void receiveReceControllerCall(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        // A null reply leaves the window open with no component attached; the wait window is
        // already hidden above.
        if (data == null)
        {

            UnityEngine.Debug.LogError("achievement 528 get null json");
            return;
        }

        if (data["code"].Equals("0"))
        {
            if (data["data"] != null)
            {
                // Assigned before AddComponent below, so the value is in place when the component
                // is added; a missing data field keeps whatever achievementData held before.
                achievementData = data["data"];
            }
            this.monoComponent = this.winObject.AddComponent<AchievementWinMono>();
        }
    }

    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.DestoryCallBack();
            this.monoComponent = null;
        }

    }

    void OnDestroy()
    {

    }

    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(sName);
    }
}
