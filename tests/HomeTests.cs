/*
 * Drives the running game's UI through Host commands (click, wait, show and Find) against a server
 * that each test starts in its constructor and stops in Dispose, so every test begins logged in on
 * the main screen. Expected numbers come from the server's State through S and are compared with
 * on-screen labels and the client's GameDataMgr data. Most tests first call GoHome, which waits
 * until the hall, its like counter and the tree window have all loaded. They then click through
 * one feature and poll with WaitFor until both the UI and the server show the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// Home: from the start (login, main screen) through LevelMgr's home levels, the hall, cleaning, home
// styles, likes, the mystical tree and its windows; the server stand-in in this process on loopback.
public class HomeTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own server.
    /// </summary>
    readonly GameServer.Server _server;
    /// <summary>
    /// Expression-bodied, so every use fetches _server.State again rather than keeping a reference
    /// taken earlier.
    /// </summary>
    GameServer.State S => _server.State;

    public HomeTests()
    {
        _server = TestGame.StartServer();
        // If login fails, the server is stopped before rethrowing, because xUnit never calls
        // Dispose on an instance whose constructor threw.
        try
        {
            TestGame.BootToLogin();
            Host.Execute("click LoginWin/Container");
            // Login counts as done only once both the main window and the bottom menu exist.
            WaitFor(() => Host.Find("MainWin") != null && Host.Find("MainBottomWin") != null, 10f);
        }
        catch
        {
            _server.Stop();
            throw;
        }
    }

    public void Dispose() => _server.Stop();

    static void WaitFor(Func<bool> done, float seconds = 5f)
    {
        // Polls done once per 0.1 seconds of game time; the default of 5 seconds allows up to 50
        // waits.
        for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Execute("wait 0.1");
        // Re-checks done one last time and, on failure, uses the host's show output as the assert
        // message.
        Assert.True(done(), Host.Execute("show"));
    }

    static string Label(string path) => Host.Find(path).GetComponent<UILabel>().text;
    static bool Shown(string path) => Host.Find(path) != null;
    /// <summary>
    /// Any non-empty reply from the host fails the test at the click itself rather than at a later
    /// wait.
    /// </summary>
    static void Click(string path) => Assert.Equal("", Host.Execute("click " + path));

    /// <summary>
    /// Ends in a slash so that sub-paths can be appended directly.
    /// </summary>
    const string Hall = "HomeHallWin/Container/content/";

    static void GoHome()
    {
        // right1 in the main screen's left grid opens the home.
        Click("MainWin/Container/leftBtnGrid/right1");
        // The hall label, the hall's HomeHallWinMono and the tree's level label are awaited
        // together because they may appear at different times.
        WaitFor(() => Shown(Hall + "func_sign/good_btn/lb_bg/lb_lab") && Host.Find("HomeHallWin").GetComponent<HomeHallWinMono>() != null
            && Host.Find("MysticalTreeWin/Container/LevelLabel") != null, 10f);
        Host.Execute("wait 0.5");
    }

    [Fact]
    public void GoHome_ShowsTheHall_AndTheTeamWalksPlaysAndWaits()
    {
        GoHome();
        // Entering the home removes MainWin, and the bottom menu's first icon changes to the home
        // sprite.
        Assert.Null(Host.Find("MainWin"));
        Assert.Equal("main_home_0", Host.Find("MainBottomWin/Container/menu/icon1/Sprite").GetComponent<UISprite>().spriteName);
        Assert.Equal(S.Clean.ToString(), Label(Hall + "room_bg/clean_lab/clean_count_lab"));
        Assert.Equal(GameText.Format("home_charm_down", S.Glamour), Label(Hall + "room_bg/charm_txt/charm_num_txt"));
        // The like-chest counter starts at 10 of 20; the liking tests below count up from this
        // value.
        Assert.Equal("10/20", Label(Hall + "func_sign/good_btn/lb_bg/lb_lab"));

        HomeObjectAI[] heroes = GameFightMgr.GetHomeMgr().GetComponentsInChildren<HomeObjectAI>();
        // There is one HomeObjectAI per hero in the active team; Point is one-based, hence the
        // minus one.
        Assert.Equal(S.Teams[S.Point - 1].Count, heroes.Length);
        Vector3 start = heroes[0].transform.position;
        var played = new HashSet<int>();
        // A run to a random point, a special action, then a wait: up to 15 seconds.
        for (int i = 0; i < 150 && !(played.Contains(201) && played.Contains(player.Model.IDLE) && played.Any(a => HeroData.HeroCell.HeroAnimationList.Contains(a))); i++)
        {
            Host.Execute("wait 0.1");
            played.Add(heroes[0].MyHeroModel.ModelRootObj.GetComponent<player.ModelObjectBehaviour>().AnimationId);
        }
        // A changed position shows that the run actually moved the hero.
        Assert.NotEqual(start, heroes[0].transform.position);
        Assert.Contains(201, played);
        Assert.Contains(played, a => HeroData.HeroCell.HeroAnimationList.Contains(a));
        Assert.Contains(player.Model.IDLE, played);
    }

    [Fact]
    public void Cleaning_RaisesCleanliness_AndSpendsTheItemsPrice()
    {
        GoHome();
        long gold = S.Gold;
        // Tapping the room background opens the clean shop.
        Click(Hall + "room_bg");
        WaitFor(() => Shown("CleanShopWin/Container/content_bg/shop_panel/item0/coin_bg/coin_lab"));
        Assert.Equal("500", Label("CleanShopWin/Container/content_bg/shop_panel/item0/coin_bg/coin_lab"));
        Click("CleanShopWin/Container/content_bg/shop_panel/item0");
        // The shop closes when the purchase succeeds, so its disappearance marks the reply.
        WaitFor(() => !Shown("CleanShopWin"));
        Assert.Equal("70", Label(Hall + "room_bg/clean_lab/clean_count_lab"));
        Assert.Equal(70, S.Clean);
        // A single 500-gold item brings cleanliness to 70 on both the label and the server.
        Assert.Equal(gold - 500, S.Gold);
    }

    [Fact]
    public void HomeShop_ListsStyles_BuysWithDiamonds_RefusesWithout_AndSwitches()
    {
        GoHome();
        // The box index is appended to this path; box0 holds style 301, which is owned and so
        // shows no price.
        const string list = "HomeShopWin/Container/scrollview/Container/box";
        WaitFor(() => Shown(list + "2/cell/price"));
        Assert.False(Shown(list + "0/cell/price"));
        Assert.Equal("300", Label(list + "1/cell/price"));
        Assert.Equal("小木屋", Label("HomeShopWin/Container/ShowLayer/name"));
        Assert.False(Shown("HomeShopWin/Container/ShowLayer/buy"));    // 301 is owned

        // Cells are tapped by sending OnClick directly with no argument; DontRequireReceiver keeps
        // this from failing if nothing handles it.
        GameObject Cell(int i) => Host.Find(list + i + "/cell");
        Cell(1).SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Assert.Equal("石头房", Label("HomeShopWin/Container/ShowLayer/name"));
        Click("HomeShopWin/Container/ShowLayer/buy");
        WaitFor(() => S.Houses.Contains(302) && Shown("HomeShopWin/Container/ShowLayer/use"));
        // 200 diamonds remain after paying 300, so the player started with 500.
        Assert.Equal(200, S.Diamond);

        // The third style cannot be paid for with the 200 left, so the buy is refused with the
        // message text and 303 stays unowned.
        Cell(2).SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Click("HomeShopWin/Container/ShowLayer/buy");
        WaitFor(() => Host.Execute("show").Contains("钻石不足"));
        Assert.DoesNotContain(303, S.Houses);

        // Using the owned 302 updates both the client's HomeID and the server's House; the hall
        // then reloads.
        Cell(1).SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Click("HomeShopWin/Container/ShowLayer/use");
        WaitFor(() => GameDataMgr.PLAYER_DATA.HomeID == 302);
        Assert.Equal(302, S.Me.House);
        WaitFor(() => Shown(Hall + "room_bg/clean_lab/clean_count_lab") && Host.Find("HomeHallWin").GetComponent<HomeHallWinMono>() != null, 10f);
        // After the reload, the client's charm must match the server's Glamour.
        Assert.Equal(S.Glamour, GameDataMgr.PLAYER_DATA.CurrentCharm);
    }

    /// <summary>
    /// The box index is appended to this path, as with the shop list.
    /// </summary>
    const string FamilyChat = "ChatMainWin/Container/FamilyList/HasFamily/scrollview/Container/box";

    [Fact]
    public void LikeChest_RefusedBelow20Likes_ReachedByLikingTheFamilysHomes_ClaimedOnce()
    {
        GoHome();
        // Below 20 likes the chest is refused: the server flag stays false and home_praise_no_tip
        // is shown.
        Click(Hall + "func_sign/good_btn");
        Host.Execute("wait 0.5");
        Assert.False(S.LikeChest);
        Assert.Contains(GameText.GetStr("home_praise_no_tip"), Host.Execute("show"));
        // battle_btn leaves the home for the main screen, where the chat can be reached.
        Click(Hall + "func_sign/battle_btn");

        // The family chat's home cards, newest first: 小红's (box0), then, past 小明's request (box1), the other members'.
        foreach (int box in new[] { 0, 2, 3, 4, 5, 6, 7, 8, 9, 10 })
        {
            // liked is read before each visit so that the wait can require exactly one new like.
            int liked = S.Liked.Count;
            WaitFor(() => Shown("MainWin") && Shown("ChatMainWin/Container/tab/Container/tab_0"), 10f);
            Click("MainBottomWin/Container/menu/icon5");
            Click("ChatMainWin/Container/tab/Container/tab_0");
            WaitFor(() => Shown(FamilyChat + box + "/cell/HomeCell/visitLayer/visit"));
            Click(FamilyChat + box + "/cell/HomeCell/visitLayer/visit");
            WaitFor(() => Shown("HomeHallWin/Container/bottom2_content/praise_btn") && Host.Find("HomeHallWin").GetComponent<HomeHallWinMono>() != null, 10f);
            Click("HomeHallWin/Container/bottom2_content/praise_btn");
            // Both sides must count the like: for example, liked 0 waits for the client's praise
            // count to reach 11.
            WaitFor(() => S.Liked.Count == liked + 1 && GameDataMgr.PLAYER_DATA.homePraiseCount == 11 + liked);
            Click(Hall + "func_sign/battle_btn");
        }
        WaitFor(() => Shown("MainWin"), 10f);
        GoHome();
        Assert.Equal("20/20", Label(Hall + "func_sign/good_btn/lb_bg/lb_lab"));

        Click(Hall + "func_sign/good_btn");
        // With 20 likes the claim sets the server's LikeChest and opens OpenBoxWin.
        WaitFor(() => S.LikeChest && Shown("OpenBoxWin"));
        var rewards = UI.Controller.UIManager.GetControler<OpenBoxWinController>().RewardList;
        // Exactly one reward is a piece; the client's count of that piece and its gold must both
        // match the server after the grant.
        BoxRewardInfo piece = rewards.Single(r => r.type == ERewardType.PIECE);
        Assert.Equal((uint)S.Patch[piece.dictID], GameDataMgr.BOX_SHOP.PrieceNum(piece.dictID));
        Assert.Equal((ulong)S.Gold, GameDataMgr.PLAYER_DATA.Gold);
        Click("OpenBoxWin/Container/Container/click");
        // Taps the second container once per second, up to 40 times, until the box window closes.
        for (int i = 0; i < 40 && Shown("OpenBoxWin"); i++) { Host.Execute("wait 1"); Host.Execute("click OpenBoxWin/Container/Container2/click"); }
        Assert.False(Shown("OpenBoxWin"));

        // A second claim shows home_praise_tip, so the chest can be claimed only once.
        Click(Hall + "func_sign/good_btn");
        WaitFor(() => Host.Execute("show").Contains(GameText.GetStr("home_praise_tip")));
    }

    [Fact]
    public void FriendsHome_VisitedFromHerFamilyCard_IsLikedOnce_AndTheWayBackLeadsToBattle()
    {
        // 小红's home card in the family chat (the newest of its seeded messages), its power hers.
        GameServer.Member friend = S.Player(10003);
        // This test skips GoHome and starts from the main screen; the friend's like count is saved
        // before the visit.
        int likes = friend.Likes;
        WaitFor(() => Shown("ChatMainWin/Container/tab/Container/tab_0"));
        Click("MainBottomWin/Container/menu/icon5");
        Click("ChatMainWin/Container/tab/Container/tab_0");
        WaitFor(() => Shown("ChatMainWin/Container/FamilyList/HasFamily/scrollview/Container/box0/cell/HomeCell/visitLayer/visit"));
        // The card's fight value shows the member's Hp.
        Assert.Equal(friend.Hp.ToString(), Label("ChatMainWin/Container/FamilyList/HasFamily/scrollview/Container/box0/cell/HomeCell/infoLayer/bg/familyInfo/fight/value"));
        Click("ChatMainWin/Container/FamilyList/HasFamily/scrollview/Container/box0/cell/HomeCell/visitLayer/visit");
        WaitFor(() => Shown("HomeHallWin/Container/bottom2_content/praise_btn") && Host.Find("HomeHallWin").GetComponent<HomeHallWinMono>() != null, 10f);
        // The room background, which opens cleaning in one's own hall, is not shown in another
        // player's hall.
        Assert.False(Shown(Hall + "room_bg"));
        // The label joins home_good_title, two spaces and the friend's current like count.
        Assert.Equal(GameText.GetStr("home_good_title") + "  " + likes, Label("HomeHallWin/Container/bottom2_content/praise_btn/praise_bg/explain_img/explain_lab"));

        Click("HomeHallWin/Container/bottom2_content/praise_btn");
        WaitFor(() => friend.Likes == likes + 1);
        // The visitor's own chest counter also rises, from 10 to 11.
        WaitFor(() => Label(Hall + "func_sign/good_btn/lb_bg/lb_lab") == "11/20");
        // Liking the same home a second time is refused with home_praise_tip1, and neither count
        // changes.
        Click("HomeHallWin/Container/bottom2_content/praise_btn");
        WaitFor(() => Host.Execute("show").Contains(GameText.GetStr("home_praise_tip1")));
        Assert.Equal(likes + 1, friend.Likes);
        Assert.Equal(11, GameDataMgr.PLAYER_DATA.homePraiseCount);

        // Leaving a visited home returns to MainWin with the battle window and removes every home
        // hero.
        Click(Hall + "func_sign/battle_btn");
        WaitFor(() => Shown("MainWin") && Shown("NormalBattleWin"), 10f);
        Assert.Null(Host.Find("HomeHallWin"));
        Assert.Empty(GameFightMgr.GetHomeMgr().GetComponentsInChildren<HomeObjectAI>());
    }

    const string Tree = "MysticalTreeWin/Container/";

    [Fact]
    public void Tree_ShowsFruitAndTimers_HarvestsRipeFruit_AndIsWatered()
    {
        GoHome();
        WaitFor(() => Shown(Tree + "item1") && Shown(Tree + "item2"));
        // The tree starts at level 1; levelling up costs 1000 gold and watering costs 15 diamonds.
        Assert.Equal(GameText.Format("tree_lv", 1), Label(Tree + "LevelLabel"));
        Assert.Equal("1000", Label(Tree + "upBtn/value"));
        Assert.Equal("x15", Label(Tree + "washBtn/cost"));

        // Harvesting raises the server's count of fruit 121 to 4.
        Click(Tree + "item1");      // ripe at the start
        WaitFor(() => S.Fruits[121] == 4);
        Host.Execute("wait 1");
        Assert.True(Shown(Tree + "item1/slider"));
        // About a second after the harvest, the regrow timer reads 58 to 60 seconds, which allows
        // for timing jitter.
        Assert.Contains(Label(Tree + "item1/slider/Label"), new[] { UtilTools.TimeSecs(58), UtilTools.TimeSecs(59), UtilTools.TimeSecs(60) });
        Assert.Equal(1, GameDataMgr.TREE_DATA.GetOneFruitNum(121));

        long diamond = S.Diamond;
        // Watering costs 15 diamonds, records one watering on the server, clears the timer so the
        // fruit can be picked again, and raises the next cost to 20.
        Click(Tree + "washBtn");
        WaitFor(() => S.Water == 1);
        Assert.Equal(diamond - 15, S.Diamond);
        WaitFor(() => !Shown(Tree + "item1/slider"));
        Assert.Equal("x20", Label(Tree + "washBtn/cost"));
        Click(Tree + "item1");
        WaitFor(() => S.Fruits[121] == 5);
    }

    [Fact]
    public void FruitBag_ShowsTheHarvest()
    {
        GoHome();
        Click(Tree + "box");
        // Waits for the label to read 3, not just to exist, since the cell may appear before its
        // count.
        WaitFor(() => Shown("TreeBagWin/Container/Grid/cell0/Sprite/num") && Label("TreeBagWin/Container/Grid/cell0/Sprite/num") == "3");
        Assert.Equal("桃子", Label("TreeBagWin/Container/Grid/cell0/name"));
        Assert.Equal("0", Label("TreeBagWin/Container/Grid/cell1/Sprite/num"));
        // The bag hides the bottom menu while it is open and brings it back on close.
        Assert.False(Shown("MainBottomWin"));
        Click("TreeBagWin/Container/CloseContainer");
        Host.Execute("wait 0.1");
        Assert.Null(Host.Find("TreeBagWin"));
        Assert.True(Shown("MainBottomWin"));
    }

    [Fact]
    public void TreeLevelUp_SpendsGold_RaisesTheLevel_AndAddsAFruit()
    {
        GoHome();
        WaitFor(() => Shown(Tree + "item2"));
        // upBtn opens a confirmation window that shows the cost.
        Click(Tree + "upBtn");
        WaitFor(() => Shown("TreeRiseLvWin/Container/upBtn/cost"));
        Assert.Equal("1000", Label("TreeRiseLvWin/Container/upBtn/cost"));
        long gold = S.Gold;
        Click("TreeRiseLvWin/Container/upBtn");
        // The window closes when the level-up succeeds.
        WaitFor(() => Host.Find("TreeRiseLvWin") == null);
        Assert.Equal(2, S.TreeLv);
        Assert.Equal(gold - 1000, S.Gold);
        Assert.Equal(GameText.Format("tree_lv", 2), Label(Tree + "LevelLabel"));
        Assert.Equal("2000", Label(Tree + "upBtn/value"));
        // Level 2 unlocks a third fruit slot, and the next level costs 2000.
        Assert.True(Shown(Tree + "item3"));

        // Gold is cut to 10 on both server and client so that neither side can pay the 2000.
        S.Gold = 10; GameDataMgr.PLAYER_DATA.Gold = 10;
        Click(Tree + "upBtn");
        WaitFor(() => Shown("TreeRiseLvWin/Container/upBtn"));
        Click("TreeRiseLvWin/Container/upBtn");
        // The refusal shows com_gold_hit, and the level stays at 2.
        WaitFor(() => Host.Execute("show").Contains(GameText.GetStr("com_gold_hit")));
        Assert.Equal(2, S.TreeLv);
    }
}
