/*
 * Fills the boss card once on wake. The controller's nowBossType picks the table:
 * ChallengeCopyMonsterCfg for OFFERBOSS, NormalBossCfg for any other type. Its bossId picks the
 * row, and four columns of that row fill the labels and icon.
 */
using UnityEngine;
using BattleInfoDefine;

/// <summary>
/// Shows the fought boss: name, avatar, level and power.
/// </summary>
public class BattleInfoWinMono : BaseMono
{
	protected override void ReplaceAwake()
	{
		BattleInfoWinController controller = UI.Controller.UIManager.GetControler<BattleInfoWinController>();
		// The shared base type lets either table's row be read by column name below.
		ConfigDataItemBase boss;
		if (controller.nowBossType == BossType.OFFERBOSS)
		{
			boss = ConfigDataMgr.getInstance().ChallengeCopyMonsterCfg.GetDataByKey(controller.bossId);
		}
		else
		{
			boss = ConfigDataMgr.getInstance().NormalBossCfg.GetDataByKey(controller.bossId);
		}
		FindComponent<UILabel>("Container/boss_name_lab").text = boss["hero_name"].ToString();
		FindComponent<UISprite>("Container/dogcell/icon").spriteName = boss["avatar"].ToString();
		FindComponent<UILabel>("Container/dogcell/Lv/lv").text = string.Format(GameText.GetStr("offer_reward_lv"), boss["hero_lvl"]);
		// int.Parse throws if hero_power is not a whole number within int range.
		FindComponent<UILabel>("Container/dogcell/Fight/fight").text = UtilTools.GetShortStringNumber(int.Parse(boss["hero_power"].ToString()));
	}
}
