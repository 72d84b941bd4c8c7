/*
 * Runs a chat window's controller: the constructor sets the window name, UI level and prefab path,
 * and subscribes to family member list updates so that the window refreshes. Most public methods
 * forward to a ChatMainWinMono component and do nothing while it is absent. That component is
 * attached to winObject in UICreateCallback and released in UIDestroyCallback.
 */
using UI.Controller;
using UnityEngine;
using EventManager;

public class ChatMainWinController : ControllerMoveBase
{
    ChatMainWinMono monoComponent;
    /// <summary>
    /// The window's name comes from the caller. The event subscription is made here, once per
    /// controller instance, and not when the window object is created.
    /// </summary>
    public ChatMainWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[]
        {
            "UI/Chat/ChatMainWin.prefab",
        };
        EventSystem.RegisterEvent(EventID.FAMILY_MEMBERLIST_UPDATE, OnFamilyMemberUpdate);
    }

    /// <summary>
    /// This is static so it can be called without a controller reference. It only acts while the
    /// window named "ChatMainWin" is shown, and it fetches that controller through UIManager.
    /// </summary>
    public static void CleanData()
    {
        if (UIManager.IsWinShow("ChatMainWin"))
        {
            UIManager.GetControler<ChatMainWinController>().CleanFamilyData();
        }
    }

    public void ShareHomeRequest(int pid)
    {
        if (monoComponent != null)
        {
            monoComponent.ShareHomeRequest(pid);
        }
    }

    public override void EnterMainWin()
    {
        base.EnterMainWin();
        UtilTools.HideMoneyTopWin();
        if (monoComponent != null)
        {
            monoComponent.EnterWin();
        }
    }

    public override void ExitMainWin()
    {
        base.ExitMainWin();
        if (monoComponent != null)
        {
        }
    }
    public void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    public void EnterFamilyTab()
    {
        if(monoComponent != null)
        {
            monoComponent.EnterFamilyTab();
        }
    }

    public void UpdateFamilyChat()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateFamilyChatInfo();
        }
    }

    /// <summary>
    /// Until this runs, monoComponent is null and the forwarding methods are no-ops.
    /// </summary>
    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<ChatMainWinMono>();
    }

    /// <summary>
    /// Runs the component's teardown first, then drops the reference so that later forwarded calls
    /// are skipped.
    /// </summary>
    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }

    /// <summary>
    /// The event arguments are ignored. Any family member list update causes a full window refresh.
    /// </summary>
    void OnFamilyMemberUpdate(EventMultiArgs args)
    {
        OnUpdateWin();
    }

    public void CleanFamilyData()
    {
        if (monoComponent != null)
        {
            monoComponent.CleanFamilyData();
        }
    }

    /// <summary>
    /// type defaults to 2 and is sent first, with the player id converted to a string, to the
    /// component's SendJoinVisitMsg.
    /// </summary>
    public void DelMember(int playerId, string outName, int type = 2)
    {
        if (winObject == null)
        {
            return;
        }
        monoComponent.SendJoinVisitMsg(type, outName, playerId.ToString());
    }
}
