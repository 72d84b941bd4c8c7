/*
 * Fills the boss info window and runs its price-reset countdown. On awake it finds the controller,
 * copies the boss id, remaining time and gold cost from it, and fetches the boss config row and
 * the consume config row with key 1. UpdateWin then fills the card, the nine property rows and the
 * name text, and starts a one-second timer. The battle button charges the shown gold and sends a
 * start request. The reply either stores the new price and timer and starts the fight, or refunds
 * the gold. The controller's destroy callback must call DestoryCallBack so the timer stops.
 */
using System;
using System.Collections.Generic;
using Utils;
using UnityEngine;
using LitJson;

public class BossInfoWinMono : BaseMono
{
	private const string _container = "Container";
	private BossInfoWinController _controller;

	//---! 关闭按钮
	private GameObject closeBtn; 
	//---! 退出时间标签
	private UILabel rePriceTime;
	//---! 倒计时方法标签
	private UILabel timeLab;
	//---! 金币花费标签
	private UILabel goldLab;
	
	//---! BOSS信息
	private NormalCopyBossConfigItem staticItem;
	//---! 消耗Boss信息
	private ConsumeCopyConfigItem bossItemStatic;
	
	//---! 退出时间
	private int retainTime = GameDataMgr.PLAYER_DATA.NextBossTime;
	//---! 金币花费
	private ulong goldCount = GameDataMgr.PLAYER_DATA.BossPrice;
	
	//---! 属性面板
	private Transform[] _propTab = new Transform[9];

	
	protected override void ReplaceAwake ()
	{
		this.findObject ();
		// UpdateWin must run after findObject, because titleContent, property and bossInfo read
		// staticItem, bossItemStatic and _propTab, which are filled there.
		this.UpdateWin ();
	}
	
	private void findObject() {
		this._controller = (BossInfoWinController)UI.Controller.UIManager.GetControler ("BossInfoWin");
		//---! 获取属性面板
		for (int i = 0; i < _propTab.Length; i++) {
			// Rows are looked up by index, so the prefab needs children prop_0 to prop_8, one for
			// each of the nine slots.
			_propTab[i] = FindTransform("Container/content_bg/prop_info/prop_" + i);
		}

		//---! 获取剩余时间
		retainTime = _controller.reTime;
		//---! 获取Boss价格
		goldCount = _controller.gold;

		//---! 向静态表请求boss信息
		staticItem = Singleton<ConfigDataMgr>.getInstance().NormalBossCfg.GetDataByKey(_controller.bossId);
		//---! 获取关闭按钮
		closeBtn = FindTransform("Container/content_bg/close_btn").gameObject;
		//---! 关闭按钮绑定
		UIEventListener.Get(closeBtn).onClick = onClickClose;
		
		///---! 获取消耗Boss信息
		bossItemStatic = Singleton<ConfigDataMgr>.getInstance().ConsumeCopyCfg.GetDataByKey(1);
	}
	
	private void titleContent() {
		///---! 获取卡牌相关物体
		Transform  unitInfoTf = FindTransform("Container/content_bg/dogcell");
		///---! 获取卡牌物体
		UISprite panelSp = unitInfoTf.Find("panel").GetComponent<UISprite>();
		///---! 获取小图标
		UISprite iconSp = unitInfoTf.Find("icon").GetComponent<UISprite>();
		///---! 获取等级
		UILabel lvsLab = unitInfoTf.Find("Lv/lv").GetComponent<UILabel>();
		///---! 获取战力
		UILabel powerLab = unitInfoTf.Find("Fight/fight").GetComponent<UILabel>();
		///---! 获取类型
		UISprite typeSp = unitInfoTf.Find("type").GetComponent<UISprite>();
		
		///---! 获取金币花费标签
		goldLab = FindTransform("Container/content_bg/battle_btn/gold_count_lab").GetComponent<UILabel>();
		///---! 获取倒计时标签
		rePriceTime = FindTransform("Container/content_bg/time_lab").GetComponent<UILabel>();
		
		///---! 战斗按钮
		GameObject goldBtn = FindTransform("Container/content_bg/battle_btn").gameObject;
		
		///---! 更改卡牌信息， 为对应的BOSS信息
		panelSp.spriteName = "reward_btn_" + staticItem.hero_prop;
		iconSp.spriteName = staticItem.avatar;

		// Only hero_id 3 (scaled up to 1.1) and hero_id 4 (scaled down to 0.78) change the card
		// frame's scale; any other id keeps the prefab's scale.
		if (staticItem.hero_id == 3 )
		{
			panelSp.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else if (staticItem.hero_id == 4)
		{
			panelSp.transform.localScale = new Vector3(0.78f, 0.78f, 0.78f);
		}
		
		
		lvsLab.text = String.Format(GameText.GetStr("offer_reward_lv"), staticItem.hero_lvl);
		
		powerLab.text = UtilTools.GetShortStringNumber(staticItem.hero_power);
		typeSp.spriteName = UtilTools.GetPropIconStr(staticItem.hero_prop);
		UIEventListener.Get(goldBtn).onClick = this.onClickBattle;
		
		///---! 退出时间与消费金额同步
		if (retainTime  ==  0) 
		{
			// When the controller gave zero, the countdown and the price come from the consume
			// config row instead; its price is a string parsed to ulong.
			retainTime = bossItemStatic.resetting;
			goldCount = UInt64.Parse(bossItemStatic.price);
		}
		///---! 显示价格
		goldLab.text = UtilTools.GetShortStringNumber(goldCount);
		///---! 开启倒计时
		InvokeRepeating("reTimeFunc", 0, 1f);
		
	}


	/// <summary>
	/// InvokeRepeating calls this once a second, with the first call at once. For example,
	/// retainTime 2 shows 1; on the next call it hits 0 and is reset to resetting before the label
	/// is drawn, so 0 itself is never shown, and the price label shows the config price again.
	/// </summary>
	private void reTimeFunc()
	{

		retainTime--;
		if (retainTime  ==  0)
		{
			retainTime = bossItemStatic.resetting;
			goldCount = UInt64.Parse(bossItemStatic.price);
			goldLab.text = UtilTools.GetShortStringNumber(goldCount);
		}
		rePriceTime.text = UtilTools.TimeSecs(retainTime);
	}



	///---! 挑战暴走BOSS
	private void onClickBattle(GameObject btn)
	{
		// Gold is charged locally before the request is sent, and given back if the fight is
		// refused; when UseGold fails nothing is sent.
		if (!GameDataMgr.PLAYER_DATA.UseGold(goldCount))
		{
			UtilTools.ShowMessage(GameText.GetStr("com_gold_hit"), "[24fcff]");
			return;
		}
		
		// Request fields are the player id as cid, the controller's boss id as id, and vip fixed
		// to "0".
		Dictionary<String, String> mapFight = new Dictionary<string, string>();
		mapFight.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
		mapFight.Add("id", _controller.bossId.ToString()); 
		mapFight.Add("vip", "0"); 
		
		// Until receiveBattleCall runs, the gold stays deducted from the player.
		HttpHelper.GetMgr().SendRequest(mapFight, "/level/start", this.receiveBattleCall);
		
	}
	
	///---! 暴走BOSS战斗回调
	private void receiveBattleCall(JsonData data)
	{
		if (data == null)
		{
			// A null reply only logs and returns, so neither branch below runs.
			Debug.LogError("receiveBattleCall get null json");
			return;
		}
		
		// Only code "0" stores the new price and timer, starts the fight and closes; any other
		// code gives the gold back and leaves the window open.
		if (data["code"].Equals("0"))
		{
			JsonData level = data["data"]["level"];
			
			///---! 战斗信息设置
			GameDataMgr.PLAYER_DATA.BossPrice = UInt64.Parse(level["price"].ToString());
			GameDataMgr.PLAYER_DATA.NextBossTime = Int32.Parse(level["bosstime"].ToString());
			
			///---! 开始战斗
			GameFightMgr.GetEnemyCreateMgr().CallBossFight(); 
			
			///---! 关闭界面
			this.onClickClose(null);

		}
		else
		{
			GameDataMgr.PLAYER_DATA.AddGold(goldCount);
		}
	}
	
	
	
	private void property()
	{
		for (int i = 0; i < _propTab.Length; i++) {
			// Slot i gets the icon reward_prop_i, the text key hero_prop_name_i and the value
			// GetPropWhthnIndex(i), so slot order decides which stat each row shows.
			_propTab[i].Find("icon").GetComponent<UISprite>().spriteName = "reward_prop_" + i;
			_propTab[i].Find("label").GetComponent<UILabel>().text = GameText.GetStr("hero_prop_name_" + i);
			_propTab[i].Find("value").GetComponent<UILabel>().text = UtilTools.GetShortStringNumber(GetPropWhthnIndex(i));
		}
	}
	
	/// <summary>
	/// Maps slots 0 to 8 onto the boss row's stats: armor, dodge, physical, then water, fire and
	/// wind attack, then water, fire and wind resistance; any other index returns 0.
	/// </summary>
	public int GetPropWhthnIndex(int nIndex) {
		int ret = 0;
		switch(nIndex) {
		case 0: ret = staticItem.armor; break;
		case 1: ret = staticItem.dodge; break;
		case 2: ret = staticItem.physical; break;
		case 3: ret = staticItem.water_atk; break;
		case 4: ret = staticItem.fire_atk; break;
		case 5: ret = staticItem.wind_atk; break;
		case 6: ret = staticItem.water_res; break;
		case 7: ret = staticItem.fire_res; break;
		case 8: ret = staticItem.wind_res; break;
		}
		
		return ret;
	}



	private void bossInfo()
	{
		UILabel nameLab = FindTransform("Container/content_bg/boss_name_lab").GetComponent<UILabel>();
		UILabel desLab = FindTransform("Container/content_bg/explain_lab").GetComponent<UILabel>();
		nameLab.text = staticItem.hero_name;
		desLab.text = staticItem.boss_describe;
	}
	
	/// <summary>
	/// The close button and a successful battle reply both close the window through the controller,
	/// which destroys it by name.
	/// </summary>
	private void onClickClose(GameObject btn)
	{
		this._controller.GoBack();
	}

	/// <summary>
	/// Called from ReplaceAwake and from the controller's OnUpdateWin; it looks up the labels again
	/// and refills every part from the stored config rows.
	/// </summary>
	public void UpdateWin() {
		this.titleContent();
		
		this.property();
		
		this.bossInfo();
		
	}

	public  void DestoryCallBack()
	{

		// Stops the repeating reTimeFunc that titleContent started; without this the timer keeps
		// running on this component.
		this.CancelInvoke("reTimeFunc");
	}
}
