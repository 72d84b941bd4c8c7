/*
 * Checks the login window and entering the game against a server started for each test, with the
 * game booted only as far as the login window. Each test clicks through the host and compares
 * labels or GameDataMgr data with the server's State; the server is stopped in Dispose.
 */
using System;
using Player;
using Xunit;

// Login and start: the game through the Player's host, the server stand-in in this process on its
// loopback ports (server list 9500, game 9503, chat 3999).
public class LoginTests : IDisposable
{
    readonly GameServer.Server _server;

    public LoginTests()
    {
        _server = TestGame.StartServer();
        TestGame.BootToLogin();
    }

    public void Dispose() => _server.Stop();

    static void WaitFor(Func<bool> done, float seconds = 5f)
    {
        for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Execute("wait 0.1");
        // Unlike the home tests' WaitFor, a failure here carries no show output.
        Assert.True(done());
    }

    static string Label(string path) => Host.Find(path).GetComponent<UILabel>().text;

    [Fact]
    public void LoginWin_ShowsTheDefaultServerOfTheList()
    {
        // The default entry is area 1, chosen from a list of two servers.
        Assert.Equal("1" + GameText.GetStr("area"), Label("LoginWin/Container/ServerName_Bg/ServerArea"));
        Assert.Equal(2, GameDataMgr.LOGIN_DATA.GetServerData().Count);
    }

    [Fact]
    public void SelectServerWin_ListsBothServers_PickingOneChangesLoginWin()
    {
        // Tapping the server name opens SelectServerWin.
        Host.Execute("click LoginWin/Container/ServerName_Bg");
        Host.Execute("wait 0.1");
        string shown = Host.Execute("show");
        // Names are searched only in the show text after the window's name, so LoginWin's own
        // label cannot match.
        Assert.Contains("一区 星辰", shown.Substring(shown.IndexOf("SelectServerWin")));
        Assert.Contains("二区 月光", shown.Substring(shown.IndexOf("SelectServerWin")));

        // Picking the second server closes the window and switches LoginWin's name and area to 2.
        GameObjectClick("二区 月光");
        Host.Execute("wait 0.1");
        Assert.Null(Host.Find("SelectServerWin"));
        Assert.Equal("二区 月光", Label("LoginWin/Container/ServerName_Bg/ServerName"));
        Assert.Equal("2" + GameText.GetStr("area"), Label("LoginWin/Container/ServerName_Bg/ServerArea"));
    }

    // Taps the server cell whose name label reads name.
    static void GameObjectClick(string name)
    {
        foreach (UILabel label in Host.Find("SelectServerWin").GetComponentsInChildren<UILabel>())
        {
            if (label.text == name)
            {
                // The label's parent is taken as the cell that handles OnClick; if nothing handles
                // it, no exception is thrown, so a wrong tree only shows up in the later asserts.
                label.transform.parent.gameObject.SendMessage("OnClick", null, UnityEngine.SendMessageOptions.DontRequireReceiver);
                return;
            }
        }
        // Reached only when no label in the window matched.
        Assert.Fail("no server cell " + name);
    }

    [Fact]
    public void TapIn_EntersTheGame_TopBarShowsThePlayerTheServerSent()
    {
        Host.Execute("click LoginWin/Container");
        // Entry is complete only once both bars exist and Loading has gone.
        WaitFor(() => Host.Find("MainTopWin") != null && Host.Find("MainBottomWin") != null && Host.Find("Loading") == null, 10f);
        GameServer.State s = _server.State;
        Assert.Null(Host.Find("LoginWin"));
        Assert.NotNull(Host.Find("MainWin"));
        Assert.NotNull(Host.Find("SkillWin"));
        Assert.NotNull(Host.Find("NormalBattleWin"));
        Assert.Equal(s.Me.Name, Label("MainTopWin/Container/name"));
        // Money labels use the short form of the server's numbers.
        Assert.Equal(UtilTools.GetShortStringNumber((ulong)s.Gold), Label("MainTopWin/Container/money/Label"));
        Assert.Equal(UtilTools.GetShortStringNumber((ulong)s.Diamond), Label("MainTopWin/Container/diamond/Label"));
        Assert.Equal(GameText.Format("dog_level", s.Level), Label("MainTopWin/Container/exp/level"));
        Assert.Equal(s.Heroes.Count, GameDataMgr.HERO_DATA_MGR.GetAllHeroCount());
        // Point is one-based, so the current team is at index Point minus one.
        Assert.Equal(s.Teams[s.Point - 1].Count, GameDataMgr.HERO_DATA_MGR.GetCurrentTeam().Count);
    }

    [Fact]
    public void RefusedReply_ShowsItsMsg_AndChangesNothing()
    {
        Host.Execute("click LoginWin/Container");
        WaitFor(() => Host.Find("MainTopWin") != null, 10f);
        HeroData.HeroCell hero = GameDataMgr.HERO_DATA_MGR.GetCurrentTeam()[0];
        // Raising the hero to the player's level makes the next level-up break the limit, so the
        // server refuses it.
        hero.Lv = GameDataMgr.PLAYER_DATA.Level;
        ulong gold = GameDataMgr.PLAYER_DATA.Gold;
        bool done = false;
        hero.LevelUp(() => done = true);
        WaitFor(() => Host.Execute("show").Contains("英雄等级不能超过玩家等级"));
        // The success callback must not run, and neither the level nor the gold may change.
        Assert.False(done);
        Assert.Equal(GameDataMgr.PLAYER_DATA.Level, hero.Lv);
        Assert.Equal(gold, GameDataMgr.PLAYER_DATA.Gold);
    }
}
