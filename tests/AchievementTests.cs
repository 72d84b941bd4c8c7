using System;
using Player;
using UnityEngine;
using Xunit;

/// <summary>
/// Achievements, activities, settings and the guide, played from the start as a new user: the server
/// stand-in runs in the test process on its loopback ports, the Player boots the game and logs in to the main screen.
/// </summary>
public class AchievementTests : IDisposable
{
    /// <summary>
    /// Path prefix of the settings window's content panel. Settings rows item1 to item6 hang under
    /// it.
    /// </summary>
    const string Set = "UserSetWin/Container/content_bg/content_panel/";
    /// <summary>
    /// Path prefix of the achievement window's body, holding the tab buttons (title_bg) and the row
    /// grid (scrollview/grid/boxN).
    /// </summary>
    const string Ach = "AchievementWin/Container/content_bg/";
    /// <summary>
    /// Server for this test only. Tests read its State to confirm that a client action reached the
    /// server.
    /// </summary>
    readonly GameServer.Server _server;

    public AchievementTests()
    {
        _server = TestGame.StartServer();
        // If Start fails, xUnit never gets an object to dispose. The server is stopped here before
        // the exception goes on, or its loopback ports would stay taken for later tests.
        try { Start(); } catch { _server.Stop(); throw; }
    }

    // A new user: no saved music, sound or debug switch (and none left behind).
    static void ForgetSwitches()
    {
        // These are deleted both before a test and in Dispose, so a switch flipped by one test
        // cannot show up as the starting state of the next.
        foreach (string key in new[] { "Music10001", "Sound10001", "DebugMode" }) PlayerPrefs.DeleteKey(key);
    }

    void Start()
    {
        ForgetSwitches();
        TestGame.BootToLogin();
        Host.Execute("click LoginWin/Container");
        // The 15 s allowance covers boot and login. Waiting for Loading to go too keeps tests from
        // clicking while the loading screen still covers the main screen.
        Until(() => Shows("MainWin/Container/achievement") && !Shows("Loading"), 15f);
    }

    public void Dispose()
    {
        _server.Stop();
        ForgetSwitches();
    }

    static void Until(Func<bool> done, float seconds = 5f)
    {
        // Polls in 0.1 s steps of game time. With the default 5 s that is about 50 waits. The
        // final Assert checks the condition once more, so a timeout fails the test instead of
        // returning quietly.
        for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Execute("wait 0.1");
        Assert.True(done());
    }

    static GameObject Find(string path) => Host.Find(path);
    /// <summary>
    /// False both when the path matches nothing and when the object exists but it or a parent is
    /// inactive.
    /// </summary>
    static bool Shows(string path) { var go = Find(path); return go != null && go.activeInHierarchy; }
    /// <summary>
    /// Find gives null for a missing path, so Text and Sprite throw there instead of returning an
    /// empty string.
    /// </summary>
    static string Text(string path) => Find(path).GetComponent<UILabel>().text;
    static string Sprite(string path) => Find(path).GetComponent<UISprite>().spriteName;
    /// <summary>
    /// The click command must reply with an empty string; any other reply fails the test at once.
    /// The wait then lets the game react before the caller asserts.
    /// </summary>
    static void Click(string path, float wait = 0.3f) { Assert.Equal("", Host.Execute("click " + path)); Host.Execute("wait " + wait); }

    void OpenAchievements()
    {
        Click("MainWin/Container/achievement");
        // The window counts as open once its first row cell is visible.
        Until(() => Shows(Ach + "scrollview/grid/box0/cell"));
    }

    void OpenSettings()
    {
        Click("MainWin/Container/setting");
        Until(() => Shows(Set + "item1_bg/name_edit_btn"));
    }

    [Fact]
    public void Achievements_ShowInTheirTabsWithProgress()
    {
        OpenAchievements();
        // The tab selected on opening shows its first achievement at 1 of 5.
        Assert.Equal("初出茅庐", Text(Ach + "scrollview/grid/box0/cell/name_bg/name_lab"));
        Assert.Equal("进度：1/5", Text(Ach + "scrollview/grid/box0/cell/schedule_lab"));
        // The active tab's collider is off, so a tap on it changes nothing.
        Click(Ach + "title_bg/btn_2");
        Assert.True(Find(Ach + "title_bg/btn_2").GetComponent<UIToggle>().value);

        // Switching to tab 1 turns its toggle on and tab 2's off. Its first row is claimable
        // (button reads 领取) and its second is at 4 of 5.
        Click(Ach + "title_bg/btn_1");
        Assert.True(Find(Ach + "title_bg/btn_1").GetComponent<UIToggle>().value);
        Assert.False(Find(Ach + "title_bg/btn_2").GetComponent<UIToggle>().value);
        Assert.Equal("初识伙伴", Text(Ach + "scrollview/grid/box0/cell/name_bg/name_lab"));
        Assert.Equal("领取", Text(Ach + "scrollview/grid/box0/cell/battle_btn/battle_lab"));
        Assert.Equal("进度：4/5", Text(Ach + "scrollview/grid/box1/cell/schedule_lab"));

        // Nothing sorts label 3 rows into the third tab: it stays empty.
        Click(Ach + "title_bg/btn_3");
        // The grid holds no rows at all, so box0 is not found.
        Assert.Null(Find(Ach + "scrollview/grid/box0"));
    }

    [Fact]
    public void Achievement_ReachedIsClaimed_UnreachedCannotBe()
    {
        OpenAchievements();
        Click(Ach + "title_bg/btn_1");
        // Read before the claim so the reward can be checked as a difference, whatever the
        // starting balance.
        long diamond = (long)GameDataMgr.PLAYER_DATA.Diamond;
        Click(Ach + "scrollview/grid/box0/cell/battle_btn", 1f);

        // Id 100101 is the row claimed from box0 of tab 1. The server records it, and the player
        // gains 100 diamonds.
        Assert.Contains(100101, _server.State.Claimed);
        Assert.Equal(diamond + 100, (long)GameDataMgr.PLAYER_DATA.Diamond);
        // After the claim the list is rebuilt. box2 shows its sign, and box0 now holds a row whose
        // button reads 未达成 with its collider off, so it cannot be tapped.
        Assert.True(Shows(Ach + "scrollview/grid/box2/cell/sign_bg"));
        var unreached = Find(Ach + "scrollview/grid/box0/cell/battle_btn");
        Assert.Equal("未达成", Text(Ach + "scrollview/grid/box0/cell/battle_btn/battle_lab"));
        Assert.False(unreached.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void AchievementRedDots_FollowWhatCanBeClaimed()
    {
        // The main-screen dot appears only once achievement data has arrived, so the test waits
        // for it before opening the window.
        Until(() => Shows("MainWin/Container/achievement/achieve_img/achieve_red"));
        OpenAchievements();
        // Only tab 1 has something to claim, so only its tab carries a dot.
        Assert.True(Shows(Ach + "title_bg/btn_1/red_img"));
        Assert.False(Shows(Ach + "title_bg/btn_2/red_img"));

        Click(Ach + "title_bg/btn_1");
        Click(Ach + "scrollview/grid/box0/cell/battle_btn", 1f);
        // One claim empties tab 1 of claimable rows. Both its dot and the main-screen dot clear
        // without reopening anything.
        Assert.False(Shows(Ach + "title_bg/btn_1/red_img"));
        Assert.False(Shows("MainWin/Container/achievement/achieve_img/achieve_red"));
    }

    [Fact]
    public void ActivityList_ShowsTheSevenDayActivity()
    {
        Click("MainWin/Container/leftBtnGrid/activity");
        Until(() => Shows("ActivityListWin/Container/Container/ScrollView/Grid/box0/cell/icon"));
        // The first entry in the activity list is the seven-day activity, identified by its icon
        // sprite.
        Assert.Equal("bg2", Sprite("ActivityListWin/Container/Container/ScrollView/Grid/box0/cell/icon"));
    }

    void OpenSevenDays()
    {
        Click("MainWin/Container/leftBtnGrid/activity");
        Until(() => Shows("ActivityListWin/Container/Container/ScrollView/Grid/box0/cell/icon"));
        Click("ActivityListWin/Container/Container/ScrollView/Grid/box0/cell/icon");
        Until(() => Shows("ActivitySevenWin/Container/days/day_7"));
    }

    [Fact]
    public void SevenDays_ShowTheirRewards()
    {
        OpenSevenDays();
        // Day 1 gives 1000 of resource base_res_3 and day 7 gives 100. No day is marked claimed
        // yet.
        Assert.Equal("base_res_3", Sprite("ActivitySevenWin/Container/days/day_1/icon"));
        Assert.Equal("x1000", Text("ActivitySevenWin/Container/days/day_1/num"));
        Assert.Equal("x100", Text("ActivitySevenWin/Container/days/day_7/num"));
        Assert.False(Shows("ActivitySevenWin/Container/days/day_1/get"));
        // The activity button's dot is on while today's reward is unclaimed.
        Assert.True(Shows("MainWin/Container/leftBtnGrid/activity/red"));
    }

    [Fact]
    public void SevenDays_TodaysRewardIsClaimedOnce()
    {
        OpenSevenDays();
        long gold = (long)GameDataMgr.PLAYER_DATA.Gold;
        Click("ActivitySevenWin/Container/get_btn", 1f);

        // The gold gain of 1000 matches day 1's "x1000" reward.
        Assert.Equal(gold + 1000, (long)GameDataMgr.PLAYER_DATA.Gold);
        // Only today's day gets the claimed mark. The claim button then hides, the dot clears and
        // the server counts a single claim, so a second claim cannot be made.
        Assert.True(Shows("ActivitySevenWin/Container/days/day_1/get"));
        Assert.False(Shows("ActivitySevenWin/Container/days/day_2/get"));
        Assert.False(Shows("ActivitySevenWin/Container/get_btn"));
        Assert.False(Shows("MainWin/Container/leftBtnGrid/activity/red"));
        Assert.Equal(1, _server.State.SevenClaimed);
    }

    void Rename(string name)
    {
        Click(Set + "item1_bg/name_edit_btn");
        // "type" fills the edit window's input with the given text before the confirm click.
        Host.Execute("type UserSetEditWin/Container/bg/input_img " + name);
        Click("UserSetEditWin/Container/bg/sure_btn", 1f);
    }

    [Fact]
    public void Name_FreeOnceThenForDiamonds_EmptyRefused_LongCut()
    {
        OpenSettings();
        long diamond = (long)GameDataMgr.PLAYER_DATA.Diamond;
        Rename("勇者小明");
        Assert.Equal("勇者小明", Text(Set + "item1_bg/name_bg/name_lab"));
        Assert.Equal("勇者小明", Text("MainTopWin/Container/name"));
        // The first rename costs nothing.
        Assert.Equal(diamond, (long)GameDataMgr.PLAYER_DATA.Diamond);

        // An empty name is refused. The editor stays open with its cost showing, and the stored
        // name keeps its earlier value.
        Rename("");
        Assert.True(Shows("UserSetEditWin/Container/bg/cost"));
        Assert.Equal("勇者小明", GameDataMgr.PLAYER_DATA.Name);
        Click("UserSetEditWin/Container/bg/close_btn");

        // Thirteen characters are cut to the first twelve. Diamonds drop by 200 against the start:
        // the first rename was free and the refused one charged nothing, so this rename alone cost
        // 200.
        Rename("一二三四五六七八九十甲乙丙");
        Assert.Equal("一二三四五六七八九十甲乙", Text("MainTopWin/Container/name"));
        Assert.Equal(diamond - 200, (long)GameDataMgr.PLAYER_DATA.Diamond);
    }

    [Fact]
    public void Signature_IsEditedAndShown()
    {
        OpenSettings();
        Click(Set + "item2_bg/edit_btn");
        Host.Execute("type UserSetEditWin/Container/bg/input_img 天天向上");
        Click("UserSetEditWin/Container/bg/sure_btn", 1f);
        Assert.Equal("天天向上", Text(Set + "item2_bg/content_bg/content_lab"));
        // The server keeps the signature in Me.Guest.
        Assert.Equal("天天向上", _server.State.Me.Guest);

        // Confirmed again unchanged: the signature editor closes and renames no one.
        string name = GameDataMgr.PLAYER_DATA.Name;
        Click(Set + "item2_bg/edit_btn");
        Host.Execute("type UserSetEditWin/Container/bg/input_img 天天向上");
        Click("UserSetEditWin/Container/bg/sure_btn", 1f);
        Assert.False(Shows("UserSetEditWin/Container"));
        Assert.Equal(name, Text("MainTopWin/Container/name"));
        // Re-confirming the signature must not be treated as a rename. The server's free-rename
        // flag stays unused.
        Assert.False(_server.State.FreeNameUsed);
    }

    [Fact]
    public void Avatar_ChangesInSettingsAndTopBar()
    {
        OpenSettings();
        Click(Set + "item1_bg/head_edit_btn");
        Until(() => Shows("ChangeIconWin/Container/FormList/scrollview/Container/box5/cell"));
        // Picking box5 marks it selected. Tapping the window's background closes it, and the
        // settings panel, the top bar and the server all show icon T10005.
        Click("ChangeIconWin/Container/FormList/scrollview/Container/box5/cell", 1f);
        Assert.True(Shows("ChangeIconWin/Container/FormList/scrollview/Container/box5/cell/select"));
        Click("ChangeIconWin/Container/bg");
        Assert.Equal("T10005", Sprite(Set + "item1_bg/name_bg/head_bg_img/head"));
        Assert.Equal("T10005", Sprite("MainTopWin/Container/head"));
        Assert.Equal("T10005", _server.State.Me.Icon);
    }

    [Fact]
    public void Music_TogglesAndStaysToggled()
    {
        OpenSettings();
        // Music starts on for a new user because the constructor removed any saved switch.
        Assert.Equal("音乐：开", Text(Set + "item3_bg/name_bg/name_lab"));
        Click(Set + "item3_bg/edit_btn");
        Assert.Equal("音乐：关", Text(Set + "item3_bg/name_bg/name_lab"));
        // Turning music off also stops the background track.
        Assert.False(Scene.GameSceneManager.getInstance().GetBGM().isPlaying);
        Click("UserSetWin/Container/content_bg/close_btn");
        // Closing and reopening settings reads the switch back from storage, so the label proves
        // the choice was kept.
        OpenSettings();
        Assert.Equal("音乐：关", Text(Set + "item3_bg/name_bg/name_lab"));
    }

    [Fact]
    public void Sound_TogglesAndStaysToggled()
    {
        OpenSettings();
        Click(Set + "item4_bg/edit_btn");
        Assert.Equal("音效：关", Text(Set + "item4_bg/name_bg/name_lab"));
        Click("UserSetWin/Container/content_bg/close_btn");
        OpenSettings();
        Assert.Equal("音效：关", Text(Set + "item4_bg/name_bg/name_lab"));
        // A second tap switches sound back on, leaving it as the test found it.
        Click(Set + "item4_bg/edit_btn");
        Assert.Equal("音效：开", Text(Set + "item4_bg/name_bg/name_lab"));
    }

    [Fact]
    public void GiftCode_RightOneRedeemed_WrongOneRefused()
    {
        OpenSettings();
        long diamond = (long)GameDataMgr.PLAYER_DATA.Diamond;
        // A wrong code leaves the diamond count unchanged.
        Host.Execute("type " + Set + "item5_bg/content_bg NOPE");
        Click(Set + "item5_bg/exchange_btn", 1f);
        Assert.Equal(diamond, (long)GameDataMgr.PLAYER_DATA.Diamond);

        Host.Execute("type " + Set + "item5_bg/content_bg VIP888");
        Click(Set + "item5_bg/exchange_btn", 1f);
        // VIP888 gives 100 diamonds and clears the code input afterwards.
        Assert.Equal(diamond + 100, (long)GameDataMgr.PLAYER_DATA.Diamond);
        Assert.Equal("", Text(Set + "item5_bg/content_bg/content_lab"));
    }

    [Fact]
    public void LogOut_ReturnsToLoginWin()
    {
        OpenSettings();
        Click(Set + "item6_bg/cancel_btn", 1f);
        Assert.True(Shows("LoginWin/Container"));
        Assert.False(Shows("UserSetWin/Container"));
        // Logging out clears the player id along with showing the login window.
        Assert.True(string.IsNullOrEmpty(GameDataMgr.PLAYER_DATA.PlayerId));

        // The login click is only accepted once the server name has been filled in, so the test
        // waits for that label first.
        Until(() => !string.IsNullOrEmpty(Text("LoginWin/Container/ServerName_Bg/ServerName")));
        Host.Execute("click LoginWin/Container");
        // A fresh login of the new user shows the default name 新手玩家.
        Until(() => Shows("MainTopWin/Container/name") && Text("MainTopWin/Container/name") == "新手玩家");
    }

    [Fact]
    public void DebugClickCode_ShowsTheDebugLabel()
    {
        OpenSettings();
        // This fixed order of taps unlocks the debug label: sound twice, avatar window open and
        // closed, music twice, then close settings. Each switch is tapped twice, so sound and
        // music end where they began.
        Click(Set + "item4_bg/edit_btn");
        Click(Set + "item4_bg/edit_btn");
        Click(Set + "item1_bg/head_edit_btn");
        Click("ChangeIconWin/Container/bg");
        Click(Set + "item3_bg/edit_btn");
        Click(Set + "item3_bg/edit_btn");
        Click("UserSetWin/Container/content_bg/close_btn");
        Assert.StartsWith("Cpu:", Text("NormalBattleWin/Container/Debug"));
    }

    [Fact]
    public void Guide_TypesOutAdvancesAndSaves()
    {
        // As the main screen does when its fight tab is entered.
        GameFightMgr.GetGuideMgr().EnterGuide("MainWin");
        Host.Execute("wait 0.1");
        var label = Find("GuideMainWin/Container/Sprite/Label").GetComponent<UILabel>();
        var typewriter = label.GetComponent<TypewriterEffect>();
        // The first tap starts the typewriter. xUnit's StartsWith takes the expected prefix first,
        // so this checks that the label so far is a prefix of the full line.
        Click("GuideMainWin/Container/Sprite", 0.3f);
        Assert.True(typewriter.isActive);
        Assert.StartsWith(label.text, "欢迎来到这片大陆！");
        // A tap while typing finishes the line at once instead of moving to the next one.
        Click("GuideMainWin/Container/Sprite");
        Assert.False(typewriter.isActive);
        Assert.Equal("欢迎来到这片大陆！", label.text);

        // A second tap before the next line shows skips nothing.
        Host.Execute("click GuideMainWin/Container/Sprite");
        Click("GuideMainWin/Container/Sprite", 1f);
        Assert.Equal("击败首领就能前往下一关。", label.text);
        // The last tap closes the guide. Progress "1" is saved both on the server and in the
        // player data.
        Click("GuideMainWin/Container/Sprite", 1f);
        Assert.False(Shows("GuideMainWin/Container"));
        Assert.Equal("1", _server.State.Newhand);
        Assert.Equal("1", GameDataMgr.PLAYER_DATA.GuideListStr);
    }
}
