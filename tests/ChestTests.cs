/*
 * Tests chests, the fragment shop and the currency windows by tapping through the game as a fresh
 * player. The constructor starts a server through TestGame.StartServer and logs in before every
 * test. If login throws, it stops the server itself, because xUnit never calls Dispose on an
 * instance whose constructor failed. Waits are Host "wait" commands polled in 0.1-second steps. S
 * reads the server's live State, so a test can edit it in the middle of a run (for example Diamond
 * = 10) and check what requests changed.
 */
using System;
using Player;
using UnityEngine;
using Xunit;

// Chests, the fragment shop and the currencies: the game through the Player's host from the start, as a
// new player, with the server stand-in in this process on its loopback ports.
public class ChestTests : IDisposable
{
    readonly GameServer.Server _server;
    GameServer.State S => _server.State;

    public ChestTests()
    {
        _server = TestGame.StartServer();
        try
        {
            LogIn();
        }
        catch
        {
            _server.Stop();
            throw;
        }
    }

    public void Dispose() => _server.Stop();

    static void LogIn()
    {
        TestGame.BootToLogin();
        Click("LoginWin/Container");
        // Login counts as done only when the bottom menu exists and both the login and loading
        // windows are gone.
        WaitFor(() => Shown("MainBottomWin/Container/menu/icon4") && !Shown("LoginWin") && !Shown("Loading"));
    }

    static void WaitFor(Func<bool> done, float seconds = 6f)
    {
        // Polls about 60 times over the default 6 seconds. The final assertion runs done again, so
        // a late success passes and a timeout fails.
        for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Execute("wait 0.1");
        Assert.True(done());
    }

    static void Click(string path)
    {
        // This Click checks that the target exists first and ignores the Execute reply, unlike the
        // battle tests' Click.
        Assert.NotNull(Host.Find(path));
        Host.Execute("click " + path);
        Host.Execute("wait 0.2");
    }

    /// <summary>
    /// Throws when the path is missing; use Shown to test absence.
    /// </summary>
    static string Label(string path) => Host.Find(path).GetComponent<UILabel>().text;
    static bool Shown(string path) => Host.Find(path) != null;
    /// <summary>
    /// Index 0 is gold, 1 is soul and 2 is diamonds, as the tests below read them.
    /// </summary>
    static string Money(int i) => Label("MoneyTopWin/Container/MoneyContainer/Container/resBg_" + i + "/label");
    /// <summary>
    /// Slot number is appended, from item1 to item8.
    /// </summary>
    const string Grid = "BoxWin/Container/grid/item";

    void OpenBoxWin()
    {
        Click("MainBottomWin/Container/menu/icon4");
        WaitFor(() => Shown("BoxWin/Container/grid/item1/item/state_tab") && Shown("MoneyTopWin"));
    }

    // Taps through the reward cards until OpenBoxWin closes; returns how many cards were shown.
    static int RevealAll()
    {
        int cards = 0;
        // The first tap opens the chest. The count label read after it is one less than the cards
        // shown, e.g. "2" means three taps. The cap of 40 stops the loop if the window never
        // closes.
        Click("OpenBoxWin/Container/Container/click");
        int left = int.Parse(Label("OpenBoxWin/Container/card_num/num"));
        for (; Shown("OpenBoxWin") && cards < 40; cards++)
        {
            Host.Execute("wait 1");
            Assert.Equal("base_card_1", Host.Find("OpenBoxWin/Container/card").GetComponent<UISprite>().spriteName);
            Click("OpenBoxWin/Container/Container2/click");
        }
        Assert.False(Shown("OpenBoxWin"));
        Assert.Equal(left + 1, cards);
        return cards;
    }

    [Fact] // the chest panel with the currency bar (the top bar is LoginTests.TapIn_...)
    public void ChestPanel_BringsTheCurrencyBar()
    {
        OpenBoxWin();
        // A new player starts with 1000 soul, and switching to menu icon3 hides the currency bar
        // again.
        Assert.Equal("1000", Money(1));
        Click("MainBottomWin/Container/menu/icon3");
        WaitFor(() => !Shown("MoneyTopWin"));
    }

    [Fact] // gold for diamonds, refused without enough diamonds
    public void PointGoldWin_BuysTheGoldPack_RefusedWithoutDiamonds()
    {
        long gold = S.Gold;
        Click("MainTopWin/Container/money/add");
        // The gold pack costs 50 diamonds for 10000 gold, taking 500 to 450.
        Assert.Equal("50", Label("PointGoldWin/Container/content_bg/buy_btn/gem_count_lab"));
        Click("PointGoldWin/Container/content_bg/buy_btn");
        WaitFor(() => !Shown("PointGoldWin"));
        Assert.Equal(gold + 10000, S.Gold);
        Assert.Equal(450, S.Diamond);
        WaitFor(() => Label("MainTopWin/Container/diamond/Label") == "450");

        // Ten diamonds are below the price: the window closes, but gold and diamonds stay
        // unchanged.
        S.Diamond = 10;
        Click("MainTopWin/Container/money/add");
        Click("PointGoldWin/Container/content_bg/buy_btn");
        WaitFor(() => !Shown("PointGoldWin"));
        Assert.Equal(gold + 10000, S.Gold);
        Assert.Equal(10, S.Diamond);
    }

    [Fact] // recharge packs show; buying one grants nothing
    public void RechargeWin_ListsThePacks_BuyingGrantsNothing()
    {
        Click("MainTopWin/Container/diamond/add");
        WaitFor(() => Shown("RechargeWin"));
        var grid = Host.Find("RechargeWin/Container/content_bg/ScrollView/grid").transform;
        Assert.True(grid.childCount >= 4);
        // The second cell is the 60-diamond pack. FindDeep finds its button at any depth, and Path
        // turns it into a Host path.
        Transform cell = grid.GetChild(1);
        Assert.Equal("60钻石", FindLabel(cell, "name"));
        Host.Execute("click " + Path(FindDeep(cell, "buy_btn")));
        Host.Execute("wait 0.5");
        // Diamonds stay at 500 on both sides after the buy.
        Assert.Equal(500, S.Diamond);
        Assert.Equal(500UL, GameDataMgr.PLAYER_DATA.Diamond);
    }

    [Fact] // the soul add button says that soul is short
    public void MoneyTopWin_SoulAdd_TellsHowSoulIsHad()
    {
        OpenBoxWin();
        Click("MoneyTopWin/Container/MoneyContainer/Container/resBg_1/add");
        Assert.Contains(GameText.GetStr("com_soul_hit"), Host.Execute("show"));
    }

    [Fact] // the slots; the ready chest opens and its cards are revealed one by one
    public void BoxWin_ReadyChestOpens_CardsRevealOneByOne()
    {
        OpenBoxWin();
        // Slot 1 holds a ready chest, slot 2 a locked one, and slot 7 is not bought yet.
        Assert.Equal(GameText.GetStr("box_open"), Label(Grid + "1/item/state_tab"));
        Assert.Equal(GameText.GetStr("box_lock"), Label(Grid + "2/item/state_tab"));
        Assert.True(Shown(Grid + "7/lock_img"));
        long gold = S.Gold;
        Click(Grid + "1");
        WaitFor(() => Shown("OpenBoxWin"));
        // After opening slot 1's chest, the server holds two chests.
        Assert.Equal(2, S.Chests.Count);
        // Chest 101's row has no stone nor rare_stone: its gold is its only card.
        Assert.Equal(1, RevealAll());
        Assert.Equal(GameText.GetStr("box_lock"), Label(Grid + "1/item/state_tab"));
        // The opened chest's only card adds 100 gold.
        Assert.Equal((gold + 100).ToString(), Money(0));
    }

    [Fact] // one chest starts unlocking, another opens at once for diamonds
    public void BoxLockTipWin_StartsUnlocking_ThenOpensAnotherForDiamonds()
    {
        OpenBoxWin();
        Click(Grid + "2");
        WaitFor(() => Shown("BoxLockTipWin"));
        Assert.Equal(GameText.GetStr("box_unlock"), Label("BoxLockTipWin/Container/bg/buy_btn/sure_btn"));
        Click("BoxLockTipWin/Container/bg/buy_btn");
        // The server marks chest 102 as started before the slot shows its countdown.
        WaitFor(() => S.Chests.Exists(c => c.ChestId == 102 && c.Started));
        WaitFor(() => Shown(Grid + "2/item/exp_bg/value_exp") && Label(Grid + "2/item/exp_bg/value_exp").StartsWith("29:"));

        long diamond = S.Diamond;
        Click(Grid + "3");
        WaitFor(() => Shown("BoxLockTipWin"));
        // An instant open costs 6 diamonds and the chest pays 10 to 30. For example, 500 gives a
        // range of 504 to 524.
        Assert.Equal("6", Label("BoxLockTipWin/Container/bg/buy_btn/diamond_lab"));
        Click("BoxLockTipWin/Container/bg/buy_btn");
        WaitFor(() => Shown("OpenBoxWin"));
        Assert.False(S.Chests.Exists(c => c.ChestId == 103));
        Assert.InRange(S.Diamond, diamond - 6 + 10, diamond - 6 + 30);
        RevealAll();
        Assert.False(Shown("BoxLockTipWin"));
        Assert.Equal(S.Diamond.ToString(), Money(2));
    }

    [Fact] // the free chest opens and its timer starts
    public void BoxWin_FreeChestOpens_TimersRestart()
    {
        OpenBoxWin();
        Click("BoxWin/Container/title_bg/title_btn");
        WaitFor(() => Shown("OpenBoxWin"));
        RevealAll();
        Click("BoxWin/Container/title_bg/title_btn");
        WaitFor(() => Shown("OpenBoxWin"));
        RevealAll();
        // After both free chests are opened, both server timers lie in the future, the label
        // starts with "239:", and a further tap opens nothing.
        Assert.True(S.Free[0] > S.Now && S.Free[1] > S.Now);
        WaitFor(() => Shown("BoxWin/Container/title_bg/title_time_tab"));
        Assert.StartsWith("239:", Label("BoxWin/Container/title_bg/title_time_tab"));
        Click("BoxWin/Container/title_bg/title_btn");
        Assert.False(Shown("OpenBoxWin"));
    }

    [Fact] // with both free chests unlocking, the second is ready when its own time is up
    public void BoxWin_SecondFreeChestWaitsForItsOwnTimer()
    {
        // Free chest timers are set 13 and 5 seconds ahead on the server before logging in again.
        S.Free[0] = S.Now + 13;
        S.Free[1] = S.Now + 5;
        // The chest panel loads at login.
        LogIn();
        OpenBoxWin();
        UISprite first = Host.Find("BoxWin/Container/title_bg/box1").GetComponent<UISprite>();
        UISprite second = Host.Find("BoxWin/Container/title_bg/box2").GetComponent<UISprite>();
        WaitFor(() => first.color == Color.white && second.color == Color.gray);
        // Four seconds later the second box is still gray; it must turn white within 8 more
        // seconds.
        Host.Execute("wait 4");
        Assert.Equal(Color.gray, second.color);
        WaitFor(() => second.color == Color.white, 8f);
    }

    [Fact] // an extra slot for diamonds, in order
    public void BoxWin_BuysTheSeventhSlot()
    {
        OpenBoxWin();
        // Slot 8 gives no dialog before slot 7 is bought. Buying slot 7 costs 50 diamonds, sets
        // Space[0] to 0, and leaves slot 8 locked.
        Click(Grid + "8");
        Assert.False(Shown("MessageDialog"));
        Click(Grid + "7");
        WaitFor(() => Shown("MessageDialog"));
        Click("MessageDialog/Container/sure_btn");
        WaitFor(() => !Shown(Grid + "7/lock_img"));
        Assert.Equal(0, S.Space[0]);
        Assert.Equal(450, S.Diamond);
        Assert.True(Shown(Grid + "8/lock_img"));
    }

    void OpenShop()
    {
        OpenBoxWin();
        Click("BoxWin/Container/shopBtn");
        WaitFor(() => Shown("BoxShopWin") && Host.Find("BoxShopWin/Container/ScrollView/Grid").transform.childCount > 0);
    }

    /// <summary>
    /// Returns the "cell" child of the shop grid's i-th entry.
    /// </summary>
    static Transform Row(int i) => Host.Find("BoxShopWin/Container/ScrollView/Grid").transform.GetChild(i).Find("cell");

    [Fact] // the fragment shop lists, refreshes for diamonds and when its countdown ends
    public void BoxShopWin_Lists_RefreshesPaidAndTimed()
    {
        // Calls the server's handler directly with these fields, outside the client. ShopNext two
        // seconds ahead makes the timed refresh happen while the shop is open.
        _server.Handle("/shop/frush", new System.Collections.Generic.Dictionary<string, string> { ["cid"] = "10001", ["buy"] = "" });
        S.ShopNext = S.Now + 2;
        OpenShop();
        Assert.Equal(6, GameDataMgr.BOX_SHOP.shopList.Count);
        Assert.Equal("10", Label("BoxShopWin/Container/refreshCostLabel"));
        string first = GameDataMgr.BOX_SHOP.shopList[0].patchId;
        WaitFor(() => GameDataMgr.BOX_SHOP.shopList[0].patchId != first, 5);
        // The timed refresh changes the first item and pushes the next one more than 7000 past the
        // server clock.
        Assert.True(S.ShopNext > S.Now + 7000);

        first = GameDataMgr.BOX_SHOP.shopList[0].patchId;
        // A paid refresh takes 10 diamonds, 500 to 490, and raises the next price to 20.
        Click("BoxShopWin/Container/refreshBtn");
        WaitFor(() => GameDataMgr.BOX_SHOP.shopList[0].patchId != first);
        Assert.Equal(490, S.Diamond);
        Assert.Equal("20", Label("BoxShopWin/Container/refreshCostLabel"));
    }

    [Fact] // fragments for gold; short of gold, PointGoldWin comes first
    public void BoxShopBuyWin_BuysFragments_GoldShortOpensPointGoldWin()
    {
        OpenShop();
        BoxShopItemData item = GameDataMgr.BOX_SHOP.shopList[0];
        // Counts the owned fragments of the first shop item, so each buy can expect one more.
        uint had = GameDataMgr.BOX_SHOP.PrieceNum(item.id);
        long gold = S.Gold;
        Host.Execute("click " + Path(Row(0)));
        WaitFor(() => Shown("BoxShopBuyWin") && !Shown("BoxShopWin"));
        Click("BoxShopBuyWin/Container/buyOne");
        WaitFor(() => GameDataMgr.BOX_SHOP.PrieceNum(item.id) == had + 1);
        // One fragment costs its basePrice in gold on the server.
        Assert.Equal(gold - (long)item.basePrice, S.Gold);
        Assert.Equal(had + 1, (uint)S.Patch[item.id]);

        // Gold is zeroed on both sides, so buying again opens PointGoldWin first. After the gold
        // pack, the buy completes and server gold ends at 0.
        S.Gold = 0;
        GameDataMgr.PLAYER_DATA.Gold = 0;
        Click("BoxShopBuyWin/Container/buyOne");
        WaitFor(() => Shown("PointGoldWin"));
        Click("PointGoldWin/Container/content_bg/buy_btn");
        WaitFor(() => GameDataMgr.BOX_SHOP.PrieceNum(item.id) == had + 2);
        Assert.Equal(0, S.Gold);
        Assert.Equal("0", Money(0));
        Click("BoxShopBuyWin/Container/closeBtn");
        WaitFor(() => Shown("BoxShopWin"));
    }

    /// <summary>
    /// Depth-first search in child order that returns the first match, or null if none.
    /// </summary>
    static Transform FindDeep(Transform t, string name)
    {
        if (t.name == name) return t;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform found = FindDeep(t.GetChild(i), name);
            if (found != null) return found;
        }
        return null;
    }

    static string FindLabel(Transform t, string name) => FindDeep(t, name)?.GetComponent<UILabel>().text;

    /// <summary>
    /// Stops at a top object or at UIRoot, giving the path form Host.Find takes, e.g.
    /// UIRoot/RechargeWin/... becomes RechargeWin/....
    /// </summary>
    static string Path(Transform t) => t.parent == null || t.parent.name == "UIRoot" ? t.name : Path(t.parent) + "/" + t.name;
}
