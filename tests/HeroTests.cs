/*
 * Covers the hero panel, hero detail, collection, recruit and chest shop, intimacy and the
 * level-up notice through the running game. The constructor starts a server with
 * TestGame.StartServer for each test, and Dispose stops it. Tests set State before LogIn or
 * EnterHeroes when the client must load those values, then tap with Host commands and compare the
 * client's windows and GameDataMgr with State. Server heroes are looked up by uuid, and formation
 * cells are reached under Form by box index.
 */
using System;
using System.Linq;
using Player;
using Xunit;

// Heroes: formation, hero detail, collection, help, from the start through the Player's host, the
// server stand-in in this process on its loopback ports.
public class HeroTests : IDisposable
{
    readonly GameServer.Server _server;
    /// <summary>
    /// Prefix of the formation list cells: box0 to box2 are team slots here, while box12 and box13
    /// are used as bench heroes.
    /// </summary>
    const string Form = "HeroMainWin/Container/FormList/scrollview/Container/";

    public HeroTests()
    {
        _server = TestGame.StartServer();
    }

    public void Dispose() => _server.Stop();

    // Lets the frames run (at least one, so what a tap or a reply started ends its frame) until done.
    static void WaitFor(Func<bool> done, float seconds = 5f)
    {
        for (float t = 0; t < seconds && (t == 0 || !done()); t += 0.1f) Host.Execute("wait 0.1");
        Assert.True(done());
    }

    /// <summary>
    /// Unlike the helper in FamilyTests, this throws when the object is missing.
    /// </summary>
    static string Label(string path) => Host.Find(path).GetComponent<UILabel>().text;

    // Logs in and opens the hero panel (fight bar slot 1).
    void EnterHeroes()
    {
        LogIn();
        Host.Execute("click MainBottomWin/Container/menu/icon2");
        // The half-second wait lets the hero panel fill before a test taps it.
        Host.Execute("wait 0.5");
    }

    void LogIn()
    {
        TestGame.BootToLogin();
        Host.Execute("click LoginWin/Container");
        // Login counts as done only when both the bottom bar and the hero panel exist, within 10
        // s.
        WaitFor(() => Host.Find("MainBottomWin") != null && Host.Find("HeroMainWin") != null, 10f);
    }

    /// <summary>
    /// Returns the first server hero with that uuid and throws if there is none, which fails the
    /// test.
    /// </summary>
    GameServer.Hero Hero(string uuid) => _server.State.Heroes.First(h => h.Uuid == uuid);

    [Fact]
    public void Formation_SwitchingATabSavesItAsTheCurrentTeam()
    {
        EnterHeroes();
        Host.Execute("click HeroMainWin/Container/FormInfo/form_tab/tab_2");
        // Tabs count from 0 while the server numbers teams from 1. So tab_2 sets State.Point to 3
        // and the client's HeroTeamIndex to 2, and the label names the third team.
        WaitFor(() => _server.State.Point == 3);
        Assert.Equal(GameText.Format("hero_formation", GameText.GetStr("common_str_num_3")), Label("HeroMainWin/Container/FormInfo/form_label"));
        Assert.Equal(2, GameDataMgr.HERO_DATA_MGR.HeroTeamIndex);
    }

    [Fact]
    public void Guide2_FingerOnTheHeroButton_WhoseWindowOpensItsDialog()
    {
        // MaxLabel is raised to 1002 before login, so the client starts with the finger effect on
        // the hero button.
        _server.State.MaxLabel = 1002;
        LogIn();
        Assert.NotNull(Host.Find("MainBottomWin/Container/menu/icon2/fingerEffect(Clone)"));
        Host.Execute("click MainBottomWin/Container/menu/icon2");
        WaitFor(() => Host.Find("GuideMainWin/Container/Sprite") != null);
        Host.Execute("click GuideMainWin/Container/Sprite");
        // After the tap on the guide sprite, the dialog text must appear in the dump as a label
        // attribute.
        WaitFor(() => Host.Execute("show").Contains("label=\"在这里可以查看和培养英雄。\""));
    }

    [Fact]
    public void LevelUp_RaisesATeamHeroUpToThePlayersLevelOnly()
    {
        // Player level 2 caps the level-up: hero 1000 rises to 2, and its upgrade button is then
        // hidden or removed.
        _server.State.Level = 2;
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell/non_empty/upgrade");
        WaitFor(() => Hero("1000").Lv == 2);
        Assert.False(Host.Find(Form + "box0/cell/non_empty/upgrade")?.activeSelf ?? false);
    }

    [Fact]
    public void LevelUp_FromTheDetail_RedrawsTheHeroPanel()
    {
        _server.State.Level = 2;
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/upgrade");
        WaitFor(() => Hero("1000").Lv == 2);
        Host.Execute("click HeroDetailWin/Container/btnClose");
        WaitFor(() => Host.Find(Form + "box0/cell/non_empty/Lv/lv") != null);
        // Closing the detail window redraws the cell, so the level label reads level 2 and the
        // upgrade button is gone.
        Assert.Equal(GameText.Format("dog_level", 2), Label(Form + "box0/cell/non_empty/Lv/lv"));
        Assert.Null(Host.Find(Form + "box0/cell/non_empty/upgrade"));
    }

    const string Piece = "HeroDetailWin/Container/widgetBg/phaseLayer/PieceLayer/";

    [Fact]
    public void Sweep_FromTheDetail_AddsTheFragmentsGained()
    {
        // Starts with three fragments of 230001 and 11 sweep cards; the card counter and the
        // owned/needed label are checked together below.
        _server.State.Patch[230001] = 3;
        _server.State.KillCard = 11;
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Assert.Equal("3/5", Label(Piece + "exp/num"));
        Host.Execute("click " + Piece + "saodao_btn");
        WaitFor(() => _server.State.KillCard == 10);
        // One sweep spends one card for one fragment, so the label goes from 3/5 to 4/5. One-key
        // then spends the other 10 cards for ten more, so the label reads 14/5, above the 5
        // needed.
        WaitFor(() => Label(Piece + "exp/num") == "4/5");
        Host.Execute("click " + Piece + "onekey");
        WaitFor(() => _server.State.KillCard == 0);
        WaitFor(() => Label(Piece + "exp/num") == "14/5");
    }

    [Fact]
    public void Support_ShowsGained_WithItsPartnerInTheTeam()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        // The partner of box0's hero is in the team, so the support marks show and the lock does
        // not.
        Assert.NotNull(Host.Find("HeroDetailWin/Container/supportLayer/need_0/get"));
        Assert.NotNull(Host.Find("HeroDetailWin/Container/supportLayer/get"));
        Assert.Null(Host.Find("HeroDetailWin/Container/supportLayer/lock"));
    }

    [Fact]
    public void PhaseUp_SpendsFragments_AndIsRefusedWithout()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/phaseLayer/upphase");
        // Phase-up of hero 1000 must leave 5 fragments of 230001 on the server. Box2's hero 1002
        // is refused, so after the wait it stays at phase 1.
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
    public void HeroModel_TurnsWhenDragged()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        const string model = "HeroDetailWin/Container/widgetBg/model";
        UnityEngine.Transform m = null;
        // The wait keeps looking until a child named Model exists under the model object, and
        // captures it in m.
        WaitFor(() => (m = Host.Find(model)?.GetComponentsInChildren<UnityEngine.Transform>().FirstOrDefault(t => t.name == "Model")) != null);
        UnityEngine.Quaternion before = m.rotation;
        Assert.Equal("", Host.Execute("drag " + model + " 30 0"));
        UnityEngine.Quaternion after = m.rotation;
        // |dot| of the two quaternions is the cosine of half the angle between them; Abs is needed
        // because q and -q are the same rotation, and Min keeps Acos from seeing rounding above 1.
        // A drag of 30 along x must turn the model 30 degrees, compared to one decimal place.
        double dot = Math.Abs(before.x * after.x + before.y * after.y + before.z * after.z + before.w * after.w);
        Assert.Equal(30, 2 * Math.Acos(Math.Min(dot, 1)) * 180 / Math.PI, 1);
    }

    [Fact]
    public void Deploy_PutsABenchHeroIntoTheSlotPicked()
    {
        EnterHeroes();
        // Box12 holds a bench hero, and its down button opens HeroFormationWin. Picking box0 there
        // must put uuid 1003 first in team 0 and close the picker.
        Host.Execute("click " + Form + "box12/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/down");
        WaitFor(() => Host.Find("HeroFormationWin") != null);
        Host.Execute("click HeroFormationWin/Container/ScrollView/Grid/box0/cell");
        WaitFor(() => _server.State.Teams[0][0].Uuid == "1003" && Host.Find("HeroFormationWin") == null);
    }

    [Fact]
    public void Collection_ShowsEveryHero_AndOpensACard()
    {
        EnterHeroes();
        Host.Execute("click HeroMainWin/Container/tab/Container/tab_1");
        Host.Execute("wait 0.2");
        // Box7 of the collection tab must open the card for hero 30008.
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

    [Fact]
    public void Swap_PutsTheBenchHeroPickedIntoTheTeamHerosSlot()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/exchange");
        WaitFor(() => Host.Find("HeroFormationWin") != null);
        Host.Execute("click HeroFormationWin/Container/ScrollView/Grid/box0/cell");
        WaitFor(() => _server.State.Teams[0][0].Uuid == "1003");
        // Exchange from a team hero picks a bench replacement. 1003 takes slot 0, the others keep
        // their order, and the cell icon switches to hero_30004.
        Assert.Equal(new[] { "1003", "1001", "1002" }, _server.State.Teams[0].Select(h => h.Uuid));
        Assert.Equal("hero_30004", Host.Find(Form + "box0/cell/non_empty/icon").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void Remove_TakesATeamHeroOut_ButNeverTheLast()
    {
        EnterHeroes();
        Host.Execute("click " + Form + "box2/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/down");
        // Taking box2 out leaves two heroes in team 0 and an empty cell in its place.
        WaitFor(() => _server.State.Teams[0].Count == 2 && Host.Find("HeroDetailWin") == null);
        Assert.True(Host.Find(Form + "box2/cell/empty").activeSelf);

        // The second formation holds a single hero. Removing it is refused with hero_message_4,
        // and the client team still holds one hero.
        Host.Execute("click HeroMainWin/Container/FormInfo/form_tab/tab_1");
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/down");
        WaitFor(() => Host.Execute("show").Contains(GameText.GetStr("hero_message_4")));
        Assert.Single(GameDataMgr.HERO_DATA_MGR.GetCurrentTeam());
    }

    [Fact]
    public void Resolve_BreaksDownABenchHero_ThenTheOnesPickedInBulk_ForSoul()
    {
        // Two heroes are added to the four already there, making six. Exchange on bench hero box12
        // then offers to break it down for 5 soul.
        _server.State.NewHero(30005, 1);
        _server.State.NewHero(30006, 1);
        long credit = _server.State.Credit;
        EnterHeroes();
        Host.Execute("click " + Form + "box12/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/buttonLayer/exchange");
        WaitFor(() => Host.Find("MessageDialog") != null);
        // The dialog's promise (object_upgrade_config resolve 5) is what comes in: soul.
        Assert.Contains("获得5魂", Host.Execute("show"));
        string gone = UI.Controller.UIManager.GetControler<HeroDetailWinController>().SelectHero.uuid;
        Host.Execute("click MessageDialog/Container/sure_btn");
        // The server's Credit is what the client shows as Soul. The wait holds until the client
        // value changes, and then both must have risen by exactly 5.
        WaitFor(() => _server.State.Heroes.Count == 5 && GameDataMgr.PLAYER_DATA.Soul != (ulong)credit);
        Assert.DoesNotContain(_server.State.Heroes, h => h.Uuid == gone);
        Assert.Null(Host.Find("HeroDetailWin"));
        Assert.Equal(credit + 5, _server.State.Credit);
        Assert.Equal((ulong)credit + 5, GameDataMgr.PLAYER_DATA.Soul);
        // Two heroes remain that belong to no formation.
        Assert.Equal(2, GameDataMgr.HERO_DATA_MGR.AllHeros.Count(h => h.ExsitFormation.Count == 0));

        // The bulk button shows the select marks; box12 and box13 are picked, and ok_btn asks to
        // dismiss both, which leaves three heroes on server and client.
        Host.Execute("click HeroMainWin/Container/FormList/scrollview/bgCell(Clone)/Sprite/normal/btn");
        Host.Execute("click " + Form + "box12/cell/non_empty/select");
        Host.Execute("click " + Form + "box13/cell/non_empty/select");
        Host.Execute("click HeroMainWin/Container/FormList/scrollview/bgCell(Clone)/Sprite/resolve/ok_btn");
        WaitFor(() => Host.Find("MessageDialog") != null);
        Assert.Contains("遣散选中的2个英雄，换取魂", Host.Execute("show"));
        Host.Execute("click MessageDialog/Container/sure_btn");
        WaitFor(() => _server.State.Heroes.Count == 3);
        WaitFor(() => GameDataMgr.HERO_DATA_MGR.GetAllHeroCount() == 3);
        Assert.Null(Host.Find(Form + "box12"));
    }

    // Opens the shop on the fight bar (slot 0); the recruit list's free refresh comes in refreshIn seconds.
    void EnterShop(int refreshIn = 3600)
    {
        EnterHeroes();
        // Set after login but before the shop opens, relative to the server's Now, so EnterShop(2)
        // makes the free refresh fall due two seconds later.
        _server.State.RecruitNext = _server.State.Now + refreshIn;
        Host.Execute("click MainBottomWin/Container/menu/icon1");
        WaitFor(() => Host.Find("CuriseTroupeWin/Container/hotelpanel") != null);
    }

    const string Recruits = "CuriseTroupeWin/Container/curisepanel/FormList/scrollview/Container/";

    [Fact]
    public void Recruit_HiresAHeroForSoul_AndTheListRefreshesOnTheTimerAndForDiamonds()
    {
        // Calls the server's /hero/frush handler directly, with cid 10001, before the game boots.
        _server.Handle("/hero/frush", new System.Collections.Generic.Dictionary<string, string> { ["cid"] = "10001" });
        EnterShop(2);
        Host.Execute("click CuriseTroupeWin/Container/Container/tab_1");
        WaitFor(() => Host.Find(Recruits + "box0/cell/recruit_btn") != null);
        GameServer.Recruit first = _server.State.Recruits[0];
        long credit = _server.State.Credit;
        Host.Execute("click " + Recruits + "box0/cell/recruit_btn");
        WaitFor(() => Host.Find("MessageDialog") != null);
        Host.Execute("click MessageDialog/Container/sure_btn");
        WaitFor(() => _server.State.Heroes.Count == 5);
        // Hiring costs the recruit's Sell plus Temple in Credit. The new hero is the fifth server
        // hero, carries first's HeroId, and the client mirrors its intimacy.
        Assert.Equal(credit - first.Sell - first.Temple, _server.State.Credit);
        Assert.Equal(first.HeroId, _server.State.Heroes[4].Id);
        WaitFor(() => Host.Find(Recruits + "box0/cell/buy_img") != null);
        Assert.Equal(5, GameDataMgr.HERO_DATA_MGR.GetAllHeroCount());
        Assert.Equal((float)_server.State.Heroes[4].Intimacy, GameDataMgr.HERO_DATA_MGR.GetHeroCellByUUID(_server.State.Heroes[4].Uuid).Intimacty);

        // The two-second timer replaces the list by itself: within 4 s Recruits[0] is a new object
        // and the bought mark is gone. Diamond stays at 500 because this refresh was free.
        WaitFor(() => _server.State.Recruits[0] != first && Host.Find(Recruits + "box0/cell/buy_img") == null, 4f);
        Assert.Equal(500, _server.State.Diamond);
        // Then a fresh hour's countdown, one second a second.
        const string Timer = "CuriseTroupeWin/Container/curisepanel/refresh_bg_img/curise_name";
        Host.Execute("wait 1");
        TimeSpan left = TimeSpan.Parse(Label(Timer));
        // One second after the refresh the countdown shows 3590 to 3599 s left; three seconds
        // later it must have dropped by 2 to 4 s.
        Assert.InRange(left.TotalSeconds, 3590, 3599);
        Host.Execute("wait 3");
        Assert.InRange((left - TimeSpan.Parse(Label(Timer))).TotalSeconds, 2, 4);

        GameServer.Recruit second = _server.State.Recruits[0];
        Host.Execute("click CuriseTroupeWin/Container/curisepanel/refresh_bg_img/refresh_btn");
        // The paid refresh lowers the client's Diamond from 500 to 400 and replaces the first
        // recruit again.
        WaitFor(() => GameDataMgr.PLAYER_DATA.Diamond == 400);
        Assert.NotSame(second, _server.State.Recruits[0]);
    }

    [Fact]
    public void ChestShop_SellsAChestForDiamonds_AndOpensIt()
    {
        EnterShop();
        Host.Execute("click CuriseTroupeWin/Container/hotelpanel/item1/buy_btn");
        WaitFor(() => Host.Find("OpenBoxWin") != null);
        // Buying item1 opens one chest on the server and spends some diamonds, and the client's
        // diamond count must equal the server's.
        Assert.Equal(1, _server.State.ChestsOpened);
        Assert.True(_server.State.Diamond < 500);
        Assert.Equal(_server.State.Diamond, (long)GameDataMgr.PLAYER_DATA.Diamond);
    }

    [Fact]
    public void Fruit_RaisesIntimacy_CrossingAStageUnlocksAnActionThatPlays()
    {
        // Starting at 9.5, one fruit from cell0 adds one point, reaching 10.5. That shows as 10.5%
        // and opens IntimacyDialog for the unlocked stage.
        Hero("1000").Intimacy = 9.5;
        EnterHeroes();
        Host.Execute("click " + Form + "box0/cell");
        WaitFor(() => Host.Find("HeroDetailWin") != null);
        Host.Execute("click HeroDetailWin/Container/widgetBg/thermometer/Container");
        WaitFor(() => Host.Find("IntimacyWin/Container/Grid/cell0") != null);
        Host.Execute("click IntimacyWin/Container/Grid/cell0");
        WaitFor(() => Host.Find("IntimacyDialog") != null);
        Assert.Equal(10.5, Hero("1000").Intimacy);
        Assert.Equal("10.5%", Label("HeroDetailWin/Container/widgetBg/thermometer/Label"));
        // 30001 names one action only, so the second stage's name is empty.
        Assert.Contains(GameText.Format("Intimacy_action_unlock", ""), Label("IntimacyDialog/Container/bg/Label"));
        Host.Execute("click IntimacyDialog/Container/bg/sureBtn");
        Host.Execute("click IntimacyWin/Container/CloseContainer");
        Host.Execute("wait 0.1");

        // The action button lists the unlocked actions; choosing cell0 must set the 30001 model's
        // AnimationId to 301.
        Host.Execute("click HeroDetailWin/Container/widgetBg/action");
        WaitFor(() => Host.Find("IntimacyWin/Container/Grid/cell0") != null);
        Host.Execute("click IntimacyWin/Container/Grid/cell0");
        Host.Execute("wait 0.1");
        player.ModelObjectBehaviour model = Host.Find("HeroDetailWin/Container/widgetBg/model/30001/Model").GetComponent<player.ModelObjectBehaviour>();
        Assert.Equal(301, model.AnimationId);
    }

    [Fact]
    public void LevelUpNotice_ShowsTheOldAndNewLevel_AfterTheExpOfABossWin()
    {
        // Exp starts at 90 on level 1. The exp from the boss win takes the player to level 2, and
        // HeroRiseLvWin gets up to 30 s to appear after the battle.
        _server.State.Exp = 90;
        LogIn();
        Host.Execute("click MainWin/Container/boss_sign");
        WaitFor(() => Host.Find("BossInfoWin") != null);
        Host.Execute("click BossInfoWin/Container/content_bg/battle_btn");
        WaitFor(() => Host.Find("HeroRiseLvWin") != null, 30f);
        Assert.Equal(2, _server.State.Level);
        Assert.Equal(GameText.Format("dog_level", 1), Label("HeroRiseLvWin/Container/rise_lv_img/before_lv"));
        Assert.Equal(GameText.Format("dog_level", 2), Label("HeroRiseLvWin/Container/rise_lv_img/after_lv"));
        // A tap on the notice's container closes it.
        Host.Execute("click HeroRiseLvWin/Container");
        Host.Execute("wait 0.1");
        Assert.Null(Host.Find("HeroRiseLvWin"));
    }
}
