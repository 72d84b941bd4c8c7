using System.Collections.Generic;
using LitJson;
using UI.Controller;

/// <summary>
/// One offer boss from /level/getvipbosstime: beaten (success 1), fought before (battle 1),
/// seconds left on its raised price (bossTime) and that price.
/// </summary>
public class LocalOfferBossData
{
	public int success;
	public int battle;
	public int bossTime;
	public int price;
}

/// <summary>
/// The offer-boss list. MainWinMono fills it with analysisOfferData before it opens the window.
/// </summary>
public class OfferRewardWinController : ControllerBase
{
	private OfferRewardWinMono monoComponent;
	public Dictionary<int, LocalOfferBossData> offerDataMap = new Dictionary<int, LocalOfferBossData>();
	/// <summary>Highest and lowest offer id the server sent; ids above maxId are still locked.</summary>
	public int maxId;
	public int firstId;
	/// <summary>
	/// How many of the window's 100 offer ids leave the list: the beaten bosses and the ids
	/// challenge_copy_config has no row for.
	/// </summary>
	public int countItem;

	public OfferRewardWinController(string uiName)
	{
		this.sName = uiName;
		this.ELevel = UILevel.HIGHT;
		this.prefabsPath = new string[] { UIPrefabPath.OFFER_REWARD_WIN };
	}

	/// <summary>
	/// Reads the reply's data.offer[] {id, success, battle, time, price}.
	/// </summary>
	public void analysisOfferData(JsonData data)
	{
		offerDataMap.Clear();
		maxId = 0;
		firstId = 0;
		countItem = 0;
		JsonData offers = data["offer"];
		for (int i = 0; i < offers.Count; i++)
		{
			LocalOfferBossData boss = new LocalOfferBossData();
			int id = HttpUtil.GetInt(offers[i], "id");
			boss.success = HttpUtil.GetInt(offers[i], "success");
			boss.battle = HttpUtil.GetInt(offers[i], "battle");
			boss.bossTime = HttpUtil.GetInt(offers[i], "time");
			boss.price = HttpUtil.GetInt(offers[i], "price");
			offerDataMap[id] = boss;
			maxId = System.Math.Max(maxId, id);
			firstId = firstId == 0 ? id : System.Math.Min(firstId, id);
			countItem += boss.success;
		}
		countItem += 100 - ConfigDataMgr.getInstance().ChallengeCopyCfg.GetAllData().Count;
	}

	protected override void UICreateCallback()
	{
		this.monoComponent = this.winObject.AddComponent<OfferRewardWinMono>();
	}

	protected override void UIDestroyCallback()
	{
		if (this.monoComponent != null)
		{
			this.monoComponent.DestoryCallBack();
			this.monoComponent = null;
		}
	}

	public void GoBack()
	{
		UIManager.DestroyWin(this.sName);
	}
}
