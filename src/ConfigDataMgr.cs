/*
 * Keeps one instance of each config table in a dictionary keyed by ConfigDataType and runs their
 * lifecycle as a group. initialize builds the dictionary, registers every table, and then asks
 * each one to load through LoadXML. Later, ReloadConfigData and DestroyInstance send ReloadData
 * and ClearData to the same entries. IsAllConfigLoaded and GetConfigLoadProcess poll each entry's
 * IsLoadedXML, so callers can wait for loading or show progress. Lookups go through GetData, and
 * the typed properties below wrap it with a cast so callers get the concrete table class.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils;

public class ConfigDataMgr : Singleton<ConfigDataMgr> {

	/// <summary>
	/// Filled only by initialize through AddData. It stays null until then; GetData checks for that
	/// but the other loops do not, so initialize must run first.
	/// </summary>
	private Dictionary<ConfigDataType,ConfigDataCommon> allConfigData;

	public void initialize ()
	{
		// A new dictionary on each call means a repeated initialize drops the previous table
		// objects and registers and loads new ones.
		allConfigData = new Dictionary<ConfigDataType, ConfigDataCommon>();

		// Each key gets one table object. The object's class need not match the key's name:
		// HomeItemConfig holds a HomeDateConfig and ShopRefreshCostConfig holds a
		// ShopRerfreshCostConfig, so the typed properties must cast to the class actually
		// registered.
		AddData (ConfigDataType.StaticConfig,new StaticConfig ());
		AddData (ConfigDataType.ModelElementConfig,new ElementConfig());
		AddData (ConfigDataType.NormalCopyConfig, new NormalCopyConfig());
		AddData (ConfigDataType.NormalCopyMonsterConfig, new NormalCopyMonsterConfig ());
		AddData(ConfigDataType.NormalCopyBossConfig, new NormalCopyBossConfig ());
		AddData(ConfigDataType.ObjectBaseConfig, new ObjectBaseConfig());
		AddData(ConfigDataType.ObjectDataConfig, new ObjectDataConfig());
		AddData(ConfigDataType.ObjectSkillConfig, new ObjectSkillConfig());
		AddData(ConfigDataType.SkillMagicConfig, new SkillMagicConfig());
		AddData(ConfigDataType.ObjectUpgradeConfig, new ObjectUpgradeConfig());
		AddData (ConfigDataType.ChallengeCopyConfig, new ChallengeCopyConfig ());
		AddData (ConfigDataType.ChallengeCopyMonsterConfig, new ChallengeCopyMonsterConfig ());
		AddData (ConfigDataType.ConsumeCopyConfig, new ConsumeCopyConfig ());
		AddData (ConfigDataType.IntimacyBaseConfig, new IntimacyBaseConfig());
		AddData (ConfigDataType.ObjectTreeConfig, new ObjectTreeConfig());
		AddData (ConfigDataType.IntimacyDateConfig, new IntimacyDateConfig());
		AddData (ConfigDataType.SkillCd, new SkillCd());
		AddData (ConfigDataType.ChestCopyConfig, new ChestCopyConfig());
		AddData (ConfigDataType.ChestBaseConfig, new ChestBaseConfig());
		AddData (ConfigDataType.CleaningBaseConfig, new CleaningBaseConfig());
		AddData (ConfigDataType.WateringBaseConfig, new WateringBaseConfig());
		AddData (ConfigDataType.GuideDateConfig, new GuideDateConfig());
		AddData (ConfigDataType.TalkingBaseConfig, new TalkingBaseConfig());
		AddData (ConfigDataType.AchievementBaseConfig, new AchievementBaseConfig());
		AddData (ConfigDataType.RecoveryBaseConfig, new RecoveryBaseConfig());
		AddData (ConfigDataType.HomeItemConfig, new HomeDateConfig());
		AddData (ConfigDataType.BoxShopConfig, new BoxShopConfig());
		AddData (ConfigDataType.StageClearingCopyConfig, new StageClearingCopyConfig());
		AddData (ConfigDataType.ShopRefreshCostConfig, new ShopRerfreshCostConfig());
		AddData (ConfigDataType.DiamondBaseConfig, new DiamondBaseConfig ()); 
		AddData (ConfigDataType.FuntionOpenBaseConfig, new FuntionOpenBaseConfig());
		AddData (ConfigDataType.ObjectCreateConfig, new ObjectCreateConfig());
        AddData(ConfigDataType.RechargeConfig, new RechargeConfig());

		// Loading starts only after every AddData call, so the load pass sees the complete set of
		// tables.
		InitConfigData ();
	}

	/// <summary>
	/// Clears each table's data but keeps the dictionary and its objects, so GetData afterwards
	/// still returns the same, now emptied, instances.
	/// </summary>
	public void DestroyInstance ()
	{
		ClearConfigData ();
	}

	/// <summary>
	/// Asks each registered table to reload through its own ReloadData and skips null entries. The
	/// dictionary is not rebuilt, so references already obtained from GetData stay valid.
	/// </summary>
	public void ReloadConfigData()
	{
		foreach(KeyValuePair<ConfigDataType,ConfigDataCommon> item in allConfigData)
		{
			if(item.Value != null)
			{
				item.Value.ReloadData();
			}
		}
	}
	
	/// <summary>
	/// Called at the end of initialize to start loading every non-null table.
	/// </summary>
	private void InitConfigData()
	{
		foreach(KeyValuePair<ConfigDataType,ConfigDataCommon> item in allConfigData)
		{
			if(item.Value != null)
			{
				item.Value.LoadXML();
			}
		}
	}

	private void ClearConfigData()
	{
		foreach(KeyValuePair<ConfigDataType,ConfigDataCommon> item in allConfigData)
		{
			if(item.Value != null)
			{
				item.Value.ClearData();
			}
		}
	}

    /// <summary>
    /// Returns false as soon as one non-null table reports it has not loaded. Null entries are
    /// ignored, and an empty dictionary counts as fully loaded.
    /// </summary>
    public bool IsAllConfigLoaded()
    {
        foreach (KeyValuePair<ConfigDataType, ConfigDataCommon> item in allConfigData)
        {
            if (item.Value != null && !item.Value.IsLoadedXML())
            {
                return false;
            }
        }
        
        return true;
    }

    /// <summary>
    /// Gives the loaded fraction from 0 to 1 for progress display. Every entry counts toward the
    /// total, but only non-null entries that report IsLoadedXML count as done: with 4 entries of
    /// which 3 are loaded, the result is 3 / 4 = 0.75.
    /// </summary>
    public float GetConfigLoadProcess()
    {
        int totalNum = allConfigData.Count;
        int loadedNum = 0;

        foreach (KeyValuePair<ConfigDataType, ConfigDataCommon> item in allConfigData)
        {
            if (item.Value != null && item.Value.IsLoadedXML())
            {
                loadedNum++;
            }
        }

        // The float cast avoids integer division, which would give 0 until every table is loaded.
        return (float)loadedNum / totalNum;
    }

	/// <summary>
	/// A repeated key is logged and ignored, so the first object registered for a type wins and the
	/// later one is never loaded.
	/// </summary>
	private void AddData(ConfigDataType type, ConfigDataCommon data)
	{
		if (allConfigData.ContainsKey (type)) {
			Debug.Log(type.ToString() + " is already exist");
			return;
		}
		allConfigData.Add (type, data);
	}

	/// <summary>
	/// Returns null in two cases: before initialize has created the dictionary, with no log, and
	/// for a type that was never registered, with an error log. Callers of the typed properties
	/// below must handle null in both cases.
	/// </summary>
	public ConfigDataCommon GetData(ConfigDataType type)
	{
        if (allConfigData == null) {
            return null;
        }

		if (!allConfigData.ContainsKey (type)) {
			LogSys.LogError("key don't exist " + type);
            return null;
		}
		return allConfigData[type];
	}

    /// <summary>
    /// Each typed property goes through the singleton instance rather than this object and casts
    /// with as. It therefore yields null if the table is missing or is registered under a different
    /// class than the property expects.
    /// </summary>
    public StaticConfig StaticConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.StaticConfig) as StaticConfig; }
    }

    public NormalCopyConfig NormalCopyCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.NormalCopyConfig) as NormalCopyConfig; }
    }

    public NormalCopyMonsterConfig NormalMonsterCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.NormalCopyMonsterConfig) as NormalCopyMonsterConfig; }
    }

    public NormalCopyBossConfig NormalBossCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.NormalCopyBossConfig) as NormalCopyBossConfig; }
    }

    public ObjectBaseConfig ObjectBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ObjectBaseConfig) as ObjectBaseConfig; }
    }

    public ObjectDataConfig ObjectDataCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ObjectDataConfig) as ObjectDataConfig; }
    }

    public ObjectSkillConfig ObjectSkillCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ObjectSkillConfig) as ObjectSkillConfig; }
    }

    public SkillMagicConfig SkillMagicCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.SkillMagicConfig) as SkillMagicConfig; }
    }

    public ObjectUpgradeConfig ObjectUpgradeCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ObjectUpgradeConfig) as ObjectUpgradeConfig; }
    }

    public ChallengeCopyConfig ChallengeCopyCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ChallengeCopyConfig) as ChallengeCopyConfig; }
    }

    public ChallengeCopyMonsterConfig ChallengeCopyMonsterCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ChallengeCopyMonsterConfig) as ChallengeCopyMonsterConfig; }
    }

    public ConsumeCopyConfig ConsumeCopyCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ConsumeCopyConfig) as ConsumeCopyConfig; }
    }

    public IntimacyBaseConfig IntimacyBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.IntimacyBaseConfig) as IntimacyBaseConfig; }
    }

    public IntimacyDateConfig IntimacyDateConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.IntimacyDateConfig) as IntimacyDateConfig; }
    }

    public ObjectTreeConfig ObjectTreeCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ObjectTreeConfig) as ObjectTreeConfig; }
    }

    public SkillCd SkillCdCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.SkillCd) as SkillCd; }
    }

    public ChestCopyConfig ChestCopyCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ChestCopyConfig) as ChestCopyConfig; }
    }

    public ChestBaseConfig ChestBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ChestBaseConfig) as ChestBaseConfig; }
    }

    public CleaningBaseConfig CleaningBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.CleaningBaseConfig) as CleaningBaseConfig; }
    }

    public WateringBaseConfig WateringBaseConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.WateringBaseConfig) as WateringBaseConfig; }
    }

    public GuideDateConfig GuideDataCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.GuideDateConfig) as GuideDateConfig; }
    }

    public TalkingBaseConfig TalkingBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.TalkingBaseConfig) as TalkingBaseConfig; }
    }

    public AchievementBaseConfig AchievementBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.AchievementBaseConfig) as AchievementBaseConfig;}
    }

    public RecoveryBaseConfig RecoveryBaseCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.RecoveryBaseConfig) as RecoveryBaseConfig; }
    }

    public HomeDateConfig HomeDataCfg
    {
        // The HomeItemConfig key is read back as HomeDateConfig, matching what initialize
        // registered under it.
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.HomeItemConfig) as HomeDateConfig; }
    }

    public BoxShopConfig BoxShopConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.BoxShopConfig) as BoxShopConfig; }
    }

    public StageClearingCopyConfig StageClearingCopyCfg
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.StageClearingCopyConfig) as StageClearingCopyConfig; }
    }

    public ShopRerfreshCostConfig ShopRefreshCostConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ShopRefreshCostConfig) as ShopRerfreshCostConfig; }
    }

    public DiamondBaseConfig DiamondBaseConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.DiamondBaseConfig) as DiamondBaseConfig; }
    }

    public FuntionOpenBaseConfig FuntionOpenBaseConfig
    {
        get {return ConfigDataMgr.getInstance().GetData(ConfigDataType.FuntionOpenBaseConfig) as FuntionOpenBaseConfig; }
    }

    public ObjectCreateConfig ObjectCreateConfig
    {
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.ObjectCreateConfig) as ObjectCreateConfig; }
    }

    public RechargeConfig RechargeConfig
    {
        // Adding a table means registering it in initialize and, if typed access is wanted, adding
        // a property in this same pattern.
        get { return ConfigDataMgr.getInstance().GetData(ConfigDataType.RechargeConfig) as RechargeConfig; }
    }
}
