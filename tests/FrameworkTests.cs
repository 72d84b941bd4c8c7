/*
 * Exercises the UI framework on its own, with no server or Host. Each test gets a fresh UIRoot
 * from NewUIRoot and drives windows through UIManager, the controllers, EventSystem and UtilTools.
 * EngineLoop.Step and EngineLoop.Run advance frames wherever an effect, such as a window closing
 * or a timeout, needs time to pass.
 */
using System.Collections.Generic;
using EventManager;
using UI.Controller;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    static GameObject NewUIRoot()
    {
        // Resets EngineLoop before making the root object under which the tests then look for the
        // windows they create.
        EngineLoop.Reset();
        return new GameObject("UIRoot");
    }

    [Fact]
    public void IntimacyDialogOpensUnderUIRootWithItsTextAndClosesOnItsButton()
    {
        GameObject root = NewUIRoot();
        IntimacyDialogController.Open("unlocked");

        Transform win = root.transform.Find("IntimacyDialog");
        Assert.NotNull(win);
        Assert.True(UIManager.IsWinShow("IntimacyDialog"));
        Assert.Equal("unlocked", win.Find("Container/bg/Label").GetComponent<UILabel>().text);

        GameObject close = win.Find("Container/bg/closeBtn").gameObject;
        // Calls the close button's onClick directly instead of tapping it. The window disappears
        // from UIRoot only after a frame step, since Unity destroys objects at the end of a frame.
        UIEventListener.Get(close).onClick(close);
        EngineLoop.Step();
        Assert.False(UIManager.IsWinShow("IntimacyDialog"));
        Assert.Null(root.transform.Find("IntimacyDialog"));
    }

    [Fact]
    public void HigherLevelWindowsDrawAboveLowerOnes()
    {
        GameObject root = NewUIRoot();
        UIManager.CreateWin("MessageDialog");
        UIManager.CreateWin("Waiting");
        UIManager.CreateWin("TipsWin");
        int dialog = root.transform.Find("MessageDialog").GetComponent<UIPanel>().depth;
        // Waiting and TipsWin must get a larger UIPanel depth than MessageDialog so they draw
        // above it. RemoveAllWinExpect then closes every window except the one named.
        Assert.True(root.transform.Find("Waiting").GetComponent<UIPanel>().depth > dialog);
        Assert.True(root.transform.Find("TipsWin").GetComponent<UIPanel>().depth > dialog);
        UIManager.RemoveAllWinExpect("TipsWin");
        Assert.False(UIManager.IsWinShow("MessageDialog"));
        Assert.True(UIManager.IsWinShow("TipsWin"));
    }

    [Fact]
    public void FamilyIconPickerListsTheIconsAndSendsThePickedOne()
    {
        GameObject root = NewUIRoot();
        int picked = 0;
        DelegateType.EventCallback onIcon = args => picked = args.GetArg<int>("iconId");
        EventSystem.RegisterEvent(EventID.UPDATE_FAMILY_ICON, onIcon);
        // Opening with id 3 marks box2, so boxes count from 0 while ids start at 1. Box23
        // therefore shows icon 24, and tapping box4 sends iconId 5 through UPDATE_FAMILY_ICON and
        // closes the picker.
        FamilyChangeIconController.OpenBySelectId(3);
        EngineLoop.Step();

        Transform grid = root.transform.Find("FamilyChangeIconWin/Container/ScrollView/Grid");
        Assert.Equal("24", grid.Find("box23/cell/head").GetComponent<UISprite>().spriteName);
        int boxes = 0;
        foreach (Transform child in grid) if (child.name.StartsWith("box")) boxes++;
        Assert.Equal(24, boxes);
        Assert.True(grid.Find("box2/cell/select").gameObject.activeSelf);
        Assert.False(grid.Find("box4/cell/select").gameObject.activeSelf);

        GameObject cell = grid.Find("box4/cell").gameObject;
        UIEventListener.Get(cell).onClick(cell);
        // The handler is removed before the assertions, so a failing assertion leaves no callback
        // registered on EventSystem for later tests.
        EventSystem.RemoveEvent(EventID.UPDATE_FAMILY_ICON, onIcon);
        Assert.Equal(5, picked);
        Assert.False(UIManager.IsWinShow("FamilyChangeIconWin"));
    }

    [Fact]
    public void EventsReachRegisteredHandlersUntilRemoved()
    {
        List<string> seen = new List<string>();
        DelegateType.EventCallback a = args => seen.Add("a" + args.GetArg<int>("n"));
        DelegateType.EventCallback b = null;
        // b removes itself during its own call, and dispatch must still complete. a is removed
        // afterwards, so the second call reaches no handler and seen holds only a1 and b.
        b = args => { seen.Add("b"); EventSystem.RemoveEvent(EventID.PLAYER_NAME_CHANGE, b); };
        EventSystem.RegisterEvent(EventID.PLAYER_NAME_CHANGE, a);
        EventSystem.RegisterEvent(EventID.PLAYER_NAME_CHANGE, b);
        EventMultiArgs e = new EventMultiArgs();
        e.AddArg("n", 1);
        EventSystem.CallEvent(EventID.PLAYER_NAME_CHANGE, e);
        EventSystem.RemoveEvent(EventID.PLAYER_NAME_CHANGE, a);
        EventSystem.CallEvent(EventID.PLAYER_NAME_CHANGE, e, false);
        Assert.Equal(new[] { "a1", "b" }, seen);
        // The args keep only what was added: there is no m key, and n, which holds an int, reads
        // as null when asked for a string.
        Assert.False(e.ContainsKey("m"));
        Assert.Null(e.GetArg<string>("n"));
    }

    [Fact]
    public void ShowMessageShowsItsTextThenGoes()
    {
        GameObject root = NewUIRoot();
        // The colour code is prepended to the text, and after 2.5 s of frames the tip has closed
        // itself.
        UtilTools.ShowMessage("saved", "[24fcff]");
        Assert.Equal("[24fcff]saved", root.transform.Find("TipsWin/Container/Label").GetComponent<UILabel>().text);
        EngineLoop.Run(2.5f);
        Assert.False(UIManager.IsWinShow("TipsWin"));
    }

    [Fact]
    public void WaitCoverStaysUntilEveryFlagIsHiddenOrItTimesOut()
    {
        NewUIRoot();
        UtilTools.ShowWaitWin(WaitFlag.RankGetList, 10f);
        // The cover stays while any flag is still shown. Hiding RankGetList alone keeps it up, and
        // hiding FormationLook as well removes it.
        UtilTools.ShowWaitWin(WaitFlag.FormationLook, 10f, null, 0.5f);
        UtilTools.HideWaitWin(WaitFlag.RankGetList);
        Assert.True(UIManager.IsWinShow("Waiting"));
        UtilTools.HideWaitWin(WaitFlag.FormationLook);
        Assert.False(UIManager.IsWinShow("Waiting"));

        // A flag that is never hidden still clears once its 1 s timeout passes, checked here after
        // 1.5 s of frames.
        UtilTools.ShowWaitWin(WaitFlag.RankGetList, 1f);
        EngineLoop.Run(1.5f);
        Assert.False(UIManager.IsWinShow("Waiting"));
    }

    [Fact]
    public void MessageDialogSureClosesThenCallsBack()
    {
        GameObject root = NewUIRoot();
        bool sure = false;
        // The callback records whether the dialog was already closed when it ran, so sure ends
        // true only if closing comes first. The text is wrapped as [FFFFFF]box full[-].
        UtilTools.MessageDialog("box full", "FFFFFF", "Center", () => sure = UIManager.IsWinShow("MessageDialog") == false, null, false, string.Empty, "default");
        Transform win = root.transform.Find("MessageDialog");
        Assert.Equal("[FFFFFF]box full[-]", win.Find("Container/content").GetComponent<UILabel>().text);
        GameObject ok = win.Find("Container/sure_btn").gameObject;
        UIEventListener.Get(ok).onClick(ok);
        Assert.True(sure);
    }
}
