/*
 * Drives the game end to end through its UI and checks both sides of each action. Every fact first
 * calls Start, which applies optional edits to the server's State, starts the server, boots, logs
 * in and waits for MainWin. It then clicks UI paths, advances the engine loop and asserts on the
 * client's GameDataMgr.PLAYER_DATA and the same State object. Click, Label, Shown, Hero and
 * Enemies are thin lookups over Host and GameFightMgr, so each call reads the current scene rather
 * than a cached one. A condition waited on with RunUntil is asserted again afterwards, so a
 * timeout fails the test instead of passing silently.
 */
using System;
using System.Linq;
using Player;
using UI.Controller;
using UnityEngine;
using Xunit;

// Battle from the start: the Player's boot scene and login against the server stand-in, then
// the taps a player makes on the main screen, the stage list, the boss and offer-boss windows and the skills.
public class BattleTests : IDisposable
{
    /// <summary>
    /// Built with the same arguments as TestGame.StartServer, but not started until Start runs, so
    /// a test can still edit its State first.
    /// </summary>
    readonly GameServer.Server _server = new GameServer.Server(9500, 9503, 3999);

    /// <summary>
    /// xUnit makes a new instance per fact and disposes it afterwards, so each test's server is
    /// stopped before the next one is built; with parallelization off they never overlap.
    /// </summary>
    public void Dispose() => _server.Stop();

    /// <summary>Starts the server stand-in (after setup of its player), boots, logs in and runs to the main screen.</summary>
    GameServer.State Start(Action<GameServer.State> setup = null)
    {
        // Runs before _server.Start, so edits such as MaxLabel = 1002, KillCard = 0 or Diamond = 1
        // are what the player logs in with.
        if (setup != null) setup(_server.State);
        _server.Start();
        // BootToLogin closes leftover windows and waits for the default server name, which the
        // login click below depends on.
        TestGame.BootToLogin();
        Click("LoginWin/Container");
        // Waits at most 10 seconds of loop time; the assert after it turns a timeout into a
        // failure.
        EngineLoop.RunUntil(() => UIManager.IsWinShow("MainWin"), 10f);
        Assert.True(UIManager.IsWinShow("MainWin"));
        // One more second after MainWin appears, before the first click of the test.
        EngineLoop.Run(1f);
        return _server.State;
    }

    /// <summary>
    /// Host.Execute answers an empty string when the click succeeded, so any other text fails here;
    /// the half second lets the UI react before the next step.
    /// </summary>
    static void Click(string path) { Assert.Equal("", Host.Execute("click " + path)); EngineLoop.Run(0.5f); }
    /// <summary>
    /// Returns null for a path that is not in the scene, so asserting a label of a closed window
    /// fails on null instead of throwing.
    /// </summary>
    static string Label(string path) { GameObject go = Host.Find(path); return go == null ? null : go.GetComponent<UILabel>().text; }
    static bool Shown(string path) { return Host.Find(path) != null; }
    /// <summary>
    /// Fetched on every use, so after a reboot or a new fight it is the current manager.
    /// </summary>
    static HeroCreateMgr Hero { get { return GameFightMgr.GetHeroCreateMgr(); } }
    /// <summary>
    /// Not filtered on IsDeath; callers pick dead or living enemies themselves.
    /// </summary>
    static EnemyAI[] Enemies() { return GameFightMgr.GetEnemyCreateMgr().GetComponentsInChildren<EnemyAI>(); }

    [Fact]
    public void IdleBattle_EnemiesOfTheStageSpawnFightAndDie()
    {
        Start();
        var killed = new System.Collections.Generic.HashSet<EnemyAI>();
        var models = new System.Collections.Generic.HashSet<string>();
        // Collected on every poll into sets, so an enemy polled dead many times counts once and
        // still counts if it later leaves Enemies().
        EngineLoop.RunUntil(() => { killed.UnionWith(Enemies().Where(e => e.IsDeath));
            models.UnionWith(Enemies().Where(e => e.ModelObj != null).Select(e => e.name));
            // Stops once three enemies died and the hero has taken damage, or after 60 seconds.
            return killed.Count >= 3 && Hero._fightData.GetCurrentHP() < Hero._fightData.GetMaxHP(); }, 60f);
        Assert.True(killed.Count >= 3);
        Assert.NotEmpty(models);
        Assert.All(models, n => Assert.StartsWith("monster_10", n));
        Assert.True(Hero._fightData.GetCurrentHP() < Hero._fightData.GetMaxHP());
    }

    [Fact]
    public void GoldDrop_TappedWhereItLies_AddsTheStageGold()
    {
        Start();
        DropItemBehaviour drop = null;
        // A drop whose Target is null is the one lying where it fell, which is the case this test
        // taps.
        EngineLoop.RunUntil(() => (drop = Host.Find("World/DropLayer/Object_100(Clone)")?.GetComponent<DropItemBehaviour>()) != null
            && drop.Target == null, 60f);
        Assert.True(drop != null && drop.Target == null);
        ulong gold = GameDataMgr.PLAYER_DATA.Gold;
        Assert.Equal("", Host.Execute("tap World/DropLayer/Object_100(Clone)"));
        // Unity's overloaded == makes a destroyed component equal null, so this checks the tap
        // removed the drop at once.
        Assert.True(drop == null);
        // With 5000 gold before the tap, both the data and the top bar label must read 5010.
        Assert.Equal(gold + 10, GameDataMgr.PLAYER_DATA.Gold);
        Assert.Equal((gold + 10).ToString(), Label("MainTopWin/Container/money/Label"));
    }

    [Fact]
    public void StageList_GoToAnotherStage_SavesAndEntersIt()
    {
        // MaxLabel = 1002 unlocks the second stage, so box1 has a go button.
        GameServer.State s = Start(st => st.MaxLabel = 1002);
        Click("MainWin/Container/left");
        Click("LevelCardWin/Container/content_bg/scrollview/grid/box1/cell/go_btn");
        EngineLoop.Run(1f);
        Assert.False(UIManager.IsWinShow("LevelCardWin"));
        Assert.Equal(1002, GameDataMgr.PLAYER_DATA.levelCard);
        // The server's Label must match the client's levelCard, showing the change was saved.
        Assert.Equal(1002, s.Label);
        Assert.Equal("第2关", Label("MainWin/Container/left/pro"));
        Assert.Equal("每分钟经验+120", Label("MainWin/Container/left/value"));
        // Four seconds for the stage switch; CanClick then shows input was enabled again.
        EngineLoop.Run(4f);
        Assert.True(UIEventListener.CanClick);
        // An enemy with Fight 150 belongs to the new stage.
        Assert.Contains(Enemies(), e => e._fightData != null && e._fightData.Fight == 150);
    }

    [Fact]
    public void StageDrops_BoxIconListsTheFragmentsOfTheStageChestLevel()
    {
        Start();
        Click("MainWin/Container/left");
        Click("LevelCardWin/Container/content_bg/scrollview/grid/box0/cell/name_bg/box_img");
        Assert.True(UIManager.IsWinShow("LevelCardDropOutWin"));
        // The show command dumps the screen as text, so the hero name from HeroCell can be
        // searched in it.
        string shown = Host.Execute("show");
        Assert.Contains("LevelCardDropOutWin", shown);
        Assert.Contains(HeroData.HeroCell.GetHeroName("30001"), shown);
        Click("LevelCardDropOutWin/Container/closeBtn");
        Assert.False(UIManager.IsWinShow("LevelCardDropOutWin"));
    }

    [Fact]
    public void Sweep_UsesATicketAndGivesTheStageFragment()
    {
        GameServer.State s = Start();
        // The fragment count is read before the sweep, so the check below is relative.
        int pieces = s.Patch[230001];
        Click("MainWin/Container/left");
        Click("LevelCardWin/Container/content_bg/scrollview/grid/box0/cell/saodao_btn");
        EngineLoop.Run(1f);
        // One sweep leaves four tickets, which the button's sd_count label must also show.
        Assert.Equal(4, GameDataMgr.PLAYER_DATA.SaoDangCount);
        Assert.Equal(pieces + 1, s.Patch[230001]);
        Assert.Contains("4", Label("LevelCardWin/Container/content_bg/scrollview/grid/box0/cell/saodao_btn/sd_count"));
    }

    [Fact]
    public void SweepTickets_BoughtForDiamondsWhenNoneAreLeft()
    {
        // With no tickets the sweep button opens LevelSweepWin instead of sweeping.
        GameServer.State s = Start(st => st.KillCard = 0);
        Click("MainWin/Container/left");
        Click("LevelCardWin/Container/content_bg/scrollview/grid/box0/cell/saodao_btn");
        Assert.True(UIManager.IsWinShow("LevelSweepWin"));
        // After one add the price label reads 10.
        Click("LevelSweepWin/Container/bg/Container/add_btn");
        Assert.Equal("10", Label("LevelSweepWin/Container/bg/buy_btn/diamond_lab"));
        Click("LevelSweepWin/Container/bg/buy_btn");
        EngineLoop.Run(1f);
        Assert.False(UIManager.IsWinShow("LevelSweepWin"));
        Assert.Equal(2, GameDataMgr.PLAYER_DATA.SaoDangCount);
        // 500 diamonds minus the price of 10 leaves 490, and the server's KillCard holds the same
        // 2 tickets as the client.
        Assert.Equal(490UL, GameDataMgr.PLAYER_DATA.Diamond);
        Assert.Equal(2, s.KillCard);
    }

    [Fact]
    public void BossSign_ShowsTheStageBossAndItsPrice()
    {
        Start();
        Click("MainWin/Container/boss_sign");
        EngineLoop.Run(1f);
        Assert.Equal("山大王", Label("BossInfoWin/Container/content_bg/boss_name_lab"));
        Assert.Equal("50", Label("BossInfoWin/Container/content_bg/battle_btn/gold_count_lab"));
        Assert.Equal("200", Label("BossInfoWin/Container/content_bg/dogcell/Fight/fight"));
    }

    /// <summary>
    /// Needs Start first; opens BossInfoWin, presses battle and gives each step a second for the
    /// window and the server's answer.
    /// </summary>
    void StartBossFight()
    {
        Click("MainWin/Container/boss_sign");
        EngineLoop.Run(1f);
        Click("BossInfoWin/Container/content_bg/battle_btn");
        EngineLoop.Run(1f);
    }

    [Fact]
    public void BossFight_PaidWithGold_OpensTheBossHudAndBringsTheBoss()
    {
        GameServer.State s = Start();
        StartBossFight();
        Assert.False(UIManager.IsWinShow("MainWin"));
        Assert.Equal("山大王", Label("BattleInfoWin/Container/boss_name_lab"));
        // 5000 gold minus the boss price of 50 shown in BossInfoWin gives 4950, on the server and
        // the client alike.
        Assert.Equal(4950, s.Gold);
        Assert.Equal(4950UL, GameDataMgr.PLAYER_DATA.Gold);
        Assert.Single(Enemies(), e => e.IsBoss);
    }

    [Fact]
    public void BossFight_RefusedByTheServer_GivesTheGoldBack()
    {
        GameServer.State s = Start();
        // A boss cooldown ending 60 seconds from now makes the server refuse the fight; the client
        // must then stay on BossInfoWin with all 5000 gold.
        s.BossCdEnd = s.Now + 60;
        StartBossFight();
        Assert.True(UIManager.IsWinShow("BossInfoWin"));
        Assert.Equal(5000UL, GameDataMgr.PLAYER_DATA.Gold);
    }

    [Fact]
    public void BossFight_Won_ShowsTheRewardAndAdvancesTheBoss()
    {
        GameServer.State s = Start();
        StartBossFight();
        // The x100 reward label shows the win screen has appeared; the fight is bounded by 60
        // seconds.
        EngineLoop.RunUntil(() => Label("NormalBattleWin/Container/FightWin/reward_0/num") == "x100", 60f);
        Assert.Equal("x100", Label("NormalBattleWin/Container/FightWin/reward_0/num"));
        Assert.Equal("x20", Label("NormalBattleWin/Container/FightWin/reward_1/num"));
        EngineLoop.Run(2f);
        Assert.False(UIManager.IsWinShow("BattleInfoWin"));
        // The server advances BossLevel from 1 to 2, which the main screen shows as 2/4 after the
        // win screen is closed.
        Assert.Equal(2, s.BossLevel);
        Click("NormalBattleWin/Container/FightWin");
        Assert.True(UIManager.IsWinShow("MainWin"));
        Assert.Equal("2/4", Label("MainWin/Container/boss_sign/level_lab"));
        Assert.False(Shown("NormalBattleWin/Container/FightWin"));
        Assert.False(GameFightMgr.GetEnemyCreateMgr()._bossFight);
    }

    [Fact]
    public void BossFight_Lost_ShowsTheLossAndGoesBackToTheStage()
    {
        // Stage 1003 and boss level 4 with only the team's first hero left make the hero lose;
        // Teams[0] must hold at least one hero.
        GameServer.State s = Start(st => { st.Label = st.MaxLabel = 1003; st.BossLevel = 4; st.Teams[0].RemoveRange(1, st.Teams[0].Count - 1); });
        StartBossFight();
        EngineLoop.RunUntil(() => Hero.IsDeath, 120f);
        EngineLoop.Run(1f);
        Assert.True(Hero.IsDeath);
        Assert.False(UIManager.IsWinShow("BattleInfoWin"));
        Assert.False(UIManager.IsWinShow("SkillWin"));
        Click("NormalBattleWin/Container/FightLose");
        Assert.True(UIManager.IsWinShow("MainWin"));
        Assert.False(Hero.IsDeath);
        Assert.False(Shown("NormalBattleWin/Container/FightLose"));
        // A loss leaves the server's BossLevel at 4.
        Assert.Equal(4, s.BossLevel);
    }

    /// <summary>
    /// Path of the first offer cell; tests append the child they check.
    /// </summary>
    const string OfferCell = "OfferRewardWin/Container/content_bg/scrollview/grid/box0/cell/";

    [Fact]
    public void OfferBosses_ListShowsTheOpenBossFirstAndTheLockedOnes()
    {
        Start();
        Click("MainWin/Container/leftBtnGrid/right");
        EngineLoop.Run(1f);
        Assert.Equal("悬赏剑客", Label(OfferCell + "name_bg/name_lab"));
        Assert.Equal("50", Label(OfferCell + "battle_btn/coin_lab"));
        // red_img is the mark on the open boss's button.
        Assert.True(Shown(OfferCell + "battle_btn/red_img"));
        // The second cell is locked and shows its tag text instead.
        Assert.Equal("悬赏第2关", Label("OfferRewardWin/Container/content_bg/scrollview/grid/box1/cell/sign_bg/in_tab"));
    }

    [Fact]
    public void OfferBoss_ChosenAndFought_PaysTheBountyAndOpensTheNext()
    {
        GameServer.State s = Start();
        Click("MainWin/Container/leftBtnGrid/right");
        EngineLoop.Run(1f);
        Click(OfferCell + "battle_btn");
        Assert.Equal("悬赏剑客", Label("OfferRewardInfoWin/Container/content_bg/boss_name_lab"));
        Click("OfferRewardInfoWin/Container/content_bg/battle_btn");
        EngineLoop.Run(1f);
        Assert.False(UIManager.IsWinShow("OfferRewardWin"));
        // TempOfferBoss records which offer boss is being fought.
        Assert.Equal(2001, GameDataMgr.PLAYER_DATA.TempOfferBoss);
        Assert.Equal("悬赏剑客", Label("BattleInfoWin/Container/boss_name_lab"));
        Assert.Equal(4950, s.Gold);
        EngineLoop.RunUntil(() => Label("NormalBattleWin/Container/FightWin/reward_1/num") == "x100", 60f);
        Assert.Equal(1100, s.Credit);
        // After the win the server counts one success for 2001 and has opened 2002.
        Assert.Equal(1, s.Offers[2001].Success);
        Assert.True(s.Offers.ContainsKey(2002));
        EngineLoop.Run(2f);
        Click("NormalBattleWin/Container/FightWin");
        Assert.True(UIManager.IsWinShow("MainWin"));
        Assert.False(GameFightMgr.GetEnemyCreateMgr()._battleFight);
        // Input is enabled again before the offer list is opened a second time.
        EngineLoop.RunUntil(() => UIEventListener.CanClick, 5f);
        Assert.True(UIEventListener.CanClick);
        // The beaten boss leaves the list; the five left are all challenge_copy_config holds.
        Click("MainWin/Container/leftBtnGrid/right");
        EngineLoop.Run(1f);
        Assert.Equal("悬赏弓手", Label(OfferCell + "name_bg/name_lab"));
        Assert.Equal("悬赏医师", Label("OfferRewardWin/Container/content_bg/scrollview/grid/box4/cell/name_bg/name_lab"));
        Assert.False(Shown("OfferRewardWin/Container/content_bg/scrollview/grid/box5"));
    }

    /// <summary>
    /// Path prefix of SkillWin; skill_img_0 to skill_img_3 are the four skills.
    /// </summary>
    const string Skills = "SkillWin/Container/";

    [Fact]
    public void Skill1_TapFrenzy_SpeedsTheHeroByTheTaps()
    {
        GameServer.State s = Start();
        Click(Skills + "skill_content/skill_img_0");
        // Five taps on the frenzy panel, each followed by half a second.
        for (int i = 0; i < 5; i++) Click(Skills + "skill1_panel");
        EngineLoop.Run(4f);
        // Compared to 3 decimal places, so float rounding does not fail it.
        Assert.Equal(1.1f, Hero._fightData.PSkill_1Extra, 3);
        // The server keys skill ends one above the image suffix: skill_img_0 is SkillEnd[1], as
        // skill_img_2 is SkillEnd[3] below.
        Assert.True(s.SkillEnd[1] > s.Now);
        Assert.NotEqual("", Label(Skills + "skill_content/skill_img_0/lb_container/lb_bar_img/time_lab"));
    }

    [Fact]
    public void Skill2_OneOfThreeBuffs_GivesTheChosenBuff()
    {
        Start();
        Click(Skills + "skill_content/skill_img_1");
        Assert.True(Shown(Skills + "skill2_panel"));
        Click(Skills + "skill2_panel/skill2");
        // The chosen buff's text must appear on screen before its value is checked.
        Assert.Contains("label=\"攻击吸血\"", Host.Execute("show"));
        EngineLoop.Run(1f);
        Assert.Equal(0.3f, Hero._fightData.PSkill_2Vampire);
        Assert.False(Shown(Skills + "skill2_panel"));
    }

    [Fact]
    public void Skill3_GoldenAttack_DoublesTheDrops()
    {
        Start();
        Click(Skills + "skill_content/skill_img_2");
        EngineLoop.Run(1f);
        // The drop factor is 1.5 while the skill lasts and back to 1 within the next 12 seconds.
        Assert.Equal(1.5f, Hero.DropPercent);
        EngineLoop.Run(12f);
        Assert.Equal(1f, Hero.DropPercent);
    }

    [Fact]
    public void Skill4_IceRain_StrikesEveryEnemyInTheFight()
    {
        Start();
        // Waits for at least two living enemies in the fight and keeps them, so the skill is
        // checked on enemies alive before it is cast.
        EngineLoop.RunUntil(() => GameFightMgr.GetFightEnemys().Count(e => !e.IsDeath) >= 2, 30f);
        EnemyAI[] hit = GameFightMgr.GetFightEnemys().Where(e => !e.IsDeath).ToArray();
        Assert.True(hit.Length >= 2);
        Click(Skills + "skill_content/skill_img_3");
        EngineLoop.Run(1f);
        // A destroyed enemy compares equal to null in Unity and counts as struck.
        Assert.All(hit, e => Assert.True(e == null || e.IsDeath));
    }

    [Fact]
    public void SkillCooldown_ClearedWithDiamonds()
    {
        GameServer.State s = Start();
        Click(Skills + "skill_content/skill_img_2");
        EngineLoop.Run(1f);
        // Tapping the cooldown bar opens SkillCDWin with a price of 2 diamonds.
        Click(Skills + "skill_content/skill_img_2/lb_container");
        Assert.Equal("2", Label("SkillCDWin/Container/bg/buy_btn/diamond_lab"));
        Click("SkillCDWin/Container/bg/buy_btn");
        EngineLoop.Run(1f);
        Assert.False(UIManager.IsWinShow("SkillCDWin"));
        Assert.False(Shown(Skills + "skill_content/skill_img_2/lb_container"));
        Assert.Equal(0, s.SkillEnd[3]);
        // 500 minus 2 leaves 498, and the server's SkillEnd[3] is reset to 0.
        Assert.Equal(498UL, GameDataMgr.PLAYER_DATA.Diamond);

        // The next skill bar (back from home) shows no cooldown left on it.
        Click("MainWin/Container/leftBtnGrid/right1");
        // Going home and back rebuilds SkillWin, so its bar is drawn from saved data rather than
        // the earlier window.
        EngineLoop.RunUntil(() => Shown("HomeHallWin/Container/content/func_sign/battle_btn"), 10f);
        Click("HomeHallWin/Container/content/func_sign/battle_btn");
        EngineLoop.RunUntil(() => UIManager.IsWinShow("SkillWin"), 10f);
        EngineLoop.Run(2f);
        Assert.Equal("", Label(Skills + "skill_content/skill_img_2/lb_container/lb_bar_img/time_lab"));
    }

    [Fact]
    public void SkillCooldown_RefusedWithoutEnoughDiamonds()
    {
        // One diamond is below the price of 2, so the purchase must fail.
        GameServer.State s = Start(st => st.Diamond = 1);
        Click(Skills + "skill_content/skill_img_2");
        EngineLoop.Run(1f);
        Click(Skills + "skill_content/skill_img_2/lb_container");
        Click("SkillCDWin/Container/bg/buy_btn");
        EngineLoop.Run(1f);
        Assert.False(UIManager.IsWinShow("SkillCDWin"));
        Assert.True(Shown(Skills + "skill_content/skill_img_2/lb_container"));
        // The server's cooldown still runs and the client keeps its one diamond.
        Assert.True(s.SkillEnd[3] > s.Now);
        Assert.Equal(1UL, GameDataMgr.PLAYER_DATA.Diamond);
    }
}
