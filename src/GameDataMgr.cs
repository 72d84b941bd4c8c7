/*
 * Holds the process-wide game data objects in static fields and rebuilds them as a set. InitData
 * creates fresh instances, ClearAllData clears each one and then nulls the fields, and Reset runs
 * both in that order.
 */
using Utils;
using HeroData;

public class GameDataMgr
{
    public static HeroDataMgr HERO_DATA_MGR;
    public static LoginData LOGIN_DATA;
    public static MyPlayer PLAYER_DATA;
    public static TreeData TREE_DATA;
    public static RankData RANK_DATA;
    public static FamilyData FAMILY_DATA;
    public static BoxShopData BOX_SHOP;
    public static ActivityData ACTIVITY_DATA;
    public static object MyPlayer { get; internal set; }
    public static void InitData()
    {
        PLAYER_DATA = new MyPlayer();
        HERO_DATA_MGR = new HeroDataMgr();
        LOGIN_DATA = new LoginData();
        TREE_DATA = new TreeData();
        RANK_DATA = new RankData();
        FAMILY_DATA = new FamilyData();
        BOX_SHOP = new BoxShopData();
        ACTIVITY_DATA = new ActivityData();
    }

    /// <summary>
    /// ClearAllData calls a method on every field, so Reset must only run after InitData has filled
    /// them.
    /// </summary>
    public static void Reset()
    {
        ClearAllData();
        InitData();
    }

    public static void ClearAllData()
    {
        HERO_DATA_MGR.ClearData();
        LOGIN_DATA.ClearData();
        PLAYER_DATA.ClearData();
        TREE_DATA.ClearData();
        RANK_DATA.ClearData();
        FAMILY_DATA.ClearData();
        BOX_SHOP.ClearData();
        ACTIVITY_DATA.ClearData();

        // After this, any access to these fields fails until InitData runs again.
        HERO_DATA_MGR = null;
        LOGIN_DATA = null;
        PLAYER_DATA = null;
        TREE_DATA = null;
        RANK_DATA = null;
        FAMILY_DATA = null;
        BOX_SHOP = null;
        ACTIVITY_DATA = null;
    }
}
