/*
 * Loads the ConfigDataMgr singleton and checks that its tables cross-reference: stage 1001 leads
 * to stage 1002 and to reward item 230001, which the shop and the upgrade table also use. It also
 * checks that clearing and reloading refills the same table objects.
 */
using Xunit;

// ConfigDataMgr and the tables it loads from Resources/export_xml.
public class ConfigTests
{
    private static ConfigDataMgr Loaded()
    {
        ConfigDataMgr mgr = Utils.Singleton<ConfigDataMgr>.getInstance();
        mgr.initialize();
        return mgr;
    }

    [Fact]
    public void InitializeLoadsEveryRegisteredTable()
    {
        ConfigDataMgr mgr = Loaded();
        Assert.Equal(1f, mgr.GetConfigLoadProcess());
        Assert.True(mgr.IsAllConfigLoaded());
        NormalCopyConfigItem stage = mgr.NormalCopyCfg.GetDataByKey(1001);
        Assert.Equal(1002, stage.next_key);
        Assert.Equal("230001", mgr.BoxShopConfig.GetDataByKey(stage.reward_item).key);
        Assert.Equal(230001, mgr.ObjectUpgradeCfg.GetDataByKey("30001,1").need_item1_id);
        // Boss keys are stage*1000 + boss level, e.g. 1001004.
        Assert.NotNull(mgr.NormalBossCfg.GetDataByKey(1001 * 1000 + 4));
        Assert.NotNull(mgr.ShopRefreshCostConfig.GetDataByKey(10u));
    }

    [Fact]
    public void DestroyEmptiesTablesAndReloadRefillsTheSameObjects()
    {
        ConfigDataMgr mgr = Loaded();
        NormalCopyConfig table = mgr.NormalCopyCfg;
        // The singleton is shared, so after DestroyInstance the tables are emptied but kept;
        // ReloadConfigData must refill them in place.
        mgr.DestroyInstance();
        Assert.False(mgr.IsAllConfigLoaded());
        Assert.Null(table.GetDataByKey(1001));
        mgr.ReloadConfigData();
        Assert.Same(table, mgr.NormalCopyCfg);
        Assert.True(mgr.IsAllConfigLoaded());
        Assert.NotNull(table.GetDataByKey(1001));
    }
}
