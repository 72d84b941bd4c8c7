using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Player;
using Xunit;

// Heroes: formation, hero detail, collection, help, from the start through the Player's host, the
// server stand-in in this process on its loopback ports.
public class HeroTests : IDisposable
{
    readonly GameServer.Server _server;
    const string Form = "HeroMainWin/Container/FormList/scrollview/Container/";

    [ModuleInitializer]
    internal static void UseLoopbackServers() => Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");

    public HeroTests()
    {
        _server = new GameServer.Server(9500, 9503, 3999);
        _server.Start();
    }

    public void Dispose() => _server.Stop();

    static void WaitFor(Func<bool> done, float seconds = 5f)
    {
        for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Execute("wait 0.1");
        Assert.True(done());
    }

    static string Label(string path) => Host.Find(path).GetComponent<UILabel>().text;

    // Logs in and opens the hero panel (fight bar slot 1).
    void EnterHeroes()
    {
        Host.Boot();
        WaitFor(() => Host.Find("LoginWin") != null);
        Host.Execute("click LoginWin/Container");
        WaitFor(() => Host.Find("MainBottomWin") != null && Host.Find("HeroMainWin") != null, 10f);
        Host.Execute("click MainBottomWin/Container/menu/icon2");
        Host.Execute("wait 0.5");
    }

    GameServer.Hero Hero(string uuid) => _server.State.Heroes.First(h => h.Uuid == uuid);

    [Fact]
    public void Formation_SwitchingATabSavesItAsTheCurrentTeam()
    {
        EnterHeroes();
        Host.Execute("click HeroMainWin/Container/FormInfo/form_tab/tab_2");
        WaitFor(() => _server.State.Point == 3);
        Assert.Equal(GameText.Format("hero_formation", GameText.GetStr("common_str_num_3")), Label("HeroMainWin/Container/FormInfo/form_label"));
        Assert.Equal(2, GameDataMgr.HERO_DATA_MGR.HeroTeamIndex);
    }

    [Fact]
    public void LevelUp_RaisesATeamHeroUpToThePlayersLevelOnly()
    {
        _server.State.Level = 2;
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell/non_empty/upgrade");
        WaitFor(() => Hero("1000").Lv == 2);
        Assert.False(Host.Find(Form + "box0/cell/non_empty/upgrade")?.activeSelf ?? false);
    }

    [Fact]
    public void PhaseUp_SpendsFragments_AndIsRefusedWithout()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/phaseLayer/upphase");
        WaitFor(() => Hero("1000").Phase == 2);
        Assert.Equal(5, _server.State.Patch[230001]);
        Host.Execute("click HeroDetailWin/Container/btnClose");
        Host.Execute("click " + Form + "box2/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/phaseLayer/upphase");
        Host.Execute("wait 0.5");
        Assert.Equal(1, Hero("1002").Phase);
    }

    [Fact]
    public void Deploy_PutsABenchHeroIntoTheSlotPicked()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box12/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/down");
        WaitFor(() => Host.Find("HeroFormationWin") != null);
        Host.Execute("click HeroFormationWin/Container/ScrollView/Grid/box0/cell");
        WaitFor(() => _server.State.Teams[0][0].Uuid == "1003");
        Assert.Null(Host.Find("HeroFormationWin"));
    }

    [Fact]
    public void Collection_ShowsEveryHero_AndOpensACard()
    {
        EnterHeroes();
        Host.Execute("click HeroMainWin/Container/tab/Container/tab_1");
        Host.Execute("wait 0.2");
        Host.Execute("click HeroMainWin/Container/DictList/scrollview/Container/box7/cell");
        WaitFor(() => Host.Find("HeroDictDetailWin") != null);
        Assert.Equal(HeroData.HeroCell.GetHeroName("30008"), Label("HeroDictDetailWin/Container/name"));
    }

    [Fact]
    public void Help_OpensFromThePanelAndCloses()
    {
        EnterHeroes();
        Host.Execute("click HeroMainWin/Container/FormInfo/Sprite");
        WaitFor(() => Host.Find("HeroMainHelpWin") != null);
        Assert.Equal(GameText.GetStr("hero_help_title"), Label("HeroMainHelpWin/Container/title"));
        Host.Execute("click HeroMainHelpWin/Container/closeBtn");
        Host.Execute("wait 0.1");
        Assert.Null(Host.Find("HeroMainHelpWin"));
    }
}
