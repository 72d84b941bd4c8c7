/*
 * On wake, reads two config rows with the same bossId, one for the boss card and one for the
 * reward, and takes the price and countdown from the controller. While the countdown runs,
 * reTimeFunc ticks once a second. At zero it writes config row 1's price into the controller's
 * glodCout, so later clicks charge that price. A battle click spends gold locally first and then
 * asks the server. Only an accepted reply records the boss, destroys OfferRewardWin, goes back and
 * starts the fight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Shows the chosen offer boss and its reward; battle_btn pays the price through /level/start and
/// starts the offer fight.
/// </summary>
public class OfferRewardInfoWinMono : BaseMono
{
	private OfferRewardInfoWinController _controller;
	private UILabel _timeLab;
	private UILabel _goldLab;
	/// <summary>
	/// Seconds left, copied from the controller and counted down here only. The controller's
	/// remainTiem is never written back.
	/// </summary>
	private int _remainTime;

	protected override void ReplaceAwake()
	{
		_controller = UI.Controller.UIManager.GetControler<OfferRewardInfoWinController>();
		ChallengeCopyMonsterConfigItem boss = ConfigDataMgr.getInstance().ChallengeCopyMonsterCfg.GetDataByKey(_controller.bossId);
		ChallengeCopyConfigItem offer = ConfigDataMgr.getInstance().ChallengeCopyCfg.GetDataByKey(_controller.bossId);

		FindComponent<UILabel>("Container/content_bg/boss_name_lab").text = boss.hero_name;
		FindComponent<UILabel>("Container/content_bg/explain_lab").text = boss.boss_describe;
		FindComponent<UISprite>("Container/content_bg/dogcell/icon").spriteName = boss.avatar;
		FindComponent<UILabel>("Container/content_bg/dogcell/Lv/lv").text = string.Format(GameText.GetStr("offer_reward_lv"), boss.hero_lvl);
		FindComponent<UILabel>("Container/content_bg/dogcell/Fight/fight").text = UtilTools.GetShortStringNumber(boss.hero_power);
		FindComponent<UISprite>("Container/content_bg/reward/icon").spriteName = UtilTools.GetItemIconWithType((ItemType)offer.type);
		FindComponent<UILabel>("Container/content_bg/reward/num").text = UtilTools.GetShortStringNumber(offer.num);
		_goldLab = FindComponent<UILabel>("Container/content_bg/battle_btn/gold_count_lab");
		_goldLab.text = UtilTools.GetShortStringNumber(_controller.glodCout);
		_timeLab = FindComponent<UILabel>("Container/content_bg/time_lab");
		_remainTime = _controller.remainTiem;
		_timeLab.text = UtilTools.TimeSecs(_remainTime);
		// A zero or negative time starts no timer, and the price stays at glodCout as given.
		if (_remainTime > 0)
		{
			// The first tick comes after one second and then one every second. Unity finds the
			// method by name, so renaming reTimeFunc breaks this call and CancelInvoke.
			InvokeRepeating("reTimeFunc", 1f, 1f);
		}

		UIEventListener.Get(FindGameObject("Container/content_bg/battle_btn")).onClick = onClickBattle;
		UIEventListener.Get(FindGameObject("Container/content_bg/close_btn")).onClick = onClickClose;
	}

	/// <summary>
	/// When the raised price runs out the config price applies again.
	/// </summary>
	private void reTimeFunc()
	{
		_remainTime--;
		_timeLab.text = UtilTools.TimeSecs(_remainTime);
		if (_remainTime <= 0)
		{
			CancelInvoke("reTimeFunc");
			// The config price is parsed as UInt64, and a non-numeric value throws here.
			_controller.glodCout = UInt64.Parse(ConfigDataMgr.getInstance().ConsumeCopyCfg.GetDataByKey(1).price);
			_goldLab.text = UtilTools.GetShortStringNumber(_controller.glodCout);
		}
	}

	private void onClickBattle(GameObject btn)
	{
		// A false result from UseGold shows the not-enough-gold text and sends no request.
		if (!GameDataMgr.PLAYER_DATA.UseGold(_controller.glodCout))
		{
			UtilTools.ShowMessage(GameText.GetStr("com_gold_hit"), "[24fcff]");
			return;
		}
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
		dic.Add("id", _controller.bossId.ToString());
		HttpHelper.GetMgr().SendRequest(dic, "/level/start", receiveBattleCall);
	}

	private void receiveBattleCall(JsonData data)
	{
		// Goes on only when data is present and its code matches "0". Otherwise it returns with
		// the window still open.
		if (data == null || !data["code"].Equals("0"))
		{
			return;
		}
		int bossId = _controller.bossId;
		// Records the boss before the fight starts.
		GameDataMgr.PLAYER_DATA.TempOfferBoss = bossId;
		UI.Controller.UIManager.DestroyWin(EnumDef.UINames.OfferRewardWin);
		_controller.GoBack();
		GameFightMgr.GetEnemyCreateMgr().CallBattleFight(bossId.ToString());
	}

	private void onClickClose(GameObject btn)
	{
		_controller.GoBack();
	}
}
