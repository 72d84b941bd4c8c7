using UI.Controller;
using BattleInfoDefine;

/// <summary>
/// The boss-fight HUD. CreateEnemyMgr sets bossId (normal_copy_boss_config key for a stage boss,
/// challenge_copy_monster_config key for an offer boss) and nowBossType before it opens the window.
/// </summary>
public class BattleInfoWinController : ControllerBase
{
	public string bossId;
	public BossType nowBossType;

	public BattleInfoWinController(string uiName)
	{
		this.sName = uiName;
		this.ELevel = UILevel.NORMAL;
		this.prefabsPath = new string[] { UIPrefabPath.BATTLE_INFO_WIN };
	}

	protected override void UICreateCallback()
	{
		this.winObject.AddComponent<BattleInfoWinMono>();
	}

	/// <summary>
	/// CallBossFight sets only bossId, so the type goes back to a stage boss when the fight ends.
	/// </summary>
	protected override void UIDestroyCallback()
	{
		this.nowBossType = BossType.NORMALBOSS;
	}
}
