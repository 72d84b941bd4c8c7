/*
 * Identifiers for UI windows as constants, compiled into every caller, so a change needs those
 * callers rebuilt. Most share a constant name with a UIPrefabPath entry and equal its file name
 * without folder or extension; for example, BOX_WIN is BoxWin here and UI/Box/BoxWin.prefab there.
 */
using UnityEngine;

public class UIName 
{
	public const string LOGIN_WIN = "LoginWin";
	public const string SELECT_SERVER_WIN = "SelectServerWin"; 
	public const string NORMAL_BATTLE_WIN = "NormalBattleWin";  
	public const string MONEY_TOP_WIN = "MoneyTopWin";
	public const string HERO_MAIN_WIN = "HeroMainWin";
	/// <summary>
	/// Value is HeroMainHelpWin, not derived from the constant name; the prefab file carries the
	/// same name.
	/// </summary>
	public const string HERO_LINEUP_HELP_WIN = "HeroMainHelpWin";
	public const string HERO_FORMATION_WIN = "HeroFormationWin";
	public const string HERO_DETAIL_WIN = "HeroDetailWin";
	public const string HERO_DICT_DETAIL_WIN = "HeroDictDetailWin"; 
	public const string HERO_RISE_LV_WIN = "HeroRiseLvWin";
	public const string BATTLE_INFO_WIN = "BattleInfoWin";
	/// <summary>
	/// Value CuriseTroupeWin is spelled the same way as its prefab file.
	/// </summary>
	public const string CURISE_TROUPE_WIN = "CuriseTroupeWin";
    public const string OFFER_REWARD_WIN = "OfferRewardWin";
	public const string HOME_HALL_WIN = "HomeHallWin";
	public const string OFFER_REWARD_INFO_WIN = "OfferRewardInfoWin";
	public const string BOSS_INFO_WIN = "BossInfoWin";
	public const string SKILL_WIN = "SkillWin";
	public const string BOX_WIN = "BoxWin";
	public const string POINT_GOLD_WIN = "PointGoldWin";
	public const string TREE_RISE_LV_WIN = "TreeRiseLvWin";
	public const string ACHIEVEMENT_WIN = "AchievementWin";
	public const string CHAT_MAIN_WIN = "ChatMainWin";
	public const string CHANGE_ICON_WIN = "ChangeIconWin"; 
	public const string OPEN_BOX_WIN = "OpenBoxWin";
	public const string ACTIVITY_REWARD_WIN = "ActivityRewardWin";
	public const string TREE_BAG_WIN = "TreeBagWin";
	/// <summary>
	/// Value TipsWin adds a Win suffix that the constant name lacks.
	/// </summary>
	public const string TIPS = "TipsWin";
	public const string NOTICE_WIN = "NoticeWin";
	public const string WAITING = "Waiting";
	public const string MESSAGE_DIALOG = "MessageDialog";
	public const string MESSAGE_WIN = "MessageWin";
	public const string BACKGROUND_BLACK = "BackgroundBlack";
	public const string LEVEL_CARD_WIN = "LevelCardWin";
	public const string LEVEL_CARD_DROP_OUT_WIN = "LevelCardDropOutWin";
	public const string RECHARGE_WIN = "RechargeWin";
	/// <summary>
	/// Value SkillCDWin shares nothing with the constant name and matches the prefab file
	/// SkillCDWin.
	/// </summary>
	public const string DELL_SKILLA_TIME_WIN = "SkillCDWin";
	public const string CLEAN_SHOP_WIN = "CleanShopWin";
	public const string OFFLINE_REWARD_WIN = "OfflineRewardWin";
	public const string USER_SET_EDIT_WIN = "UserSetEditWin";
	public const string USER_SET_WIN = "UserSetWin";
	public const string LOADING_WIN = "LoadingWin";
	public const string FADE_IN_WIN = "FadeInWin";
	public const string CG_WIN = "CGWin";
	/// <summary>
	/// Value ends in Win although the constant name does not.
	/// </summary>
	public const string ALL_SERVER_BROADCAST = "AllServerBroadcastWin";
	public const string SCREENSHOT_WIN = "ScreenshotWin";
	/// <summary>
	/// Value MainTopWin differs from the prefab file, which UIPrefabPath names TopWin.prefab;
	/// MAIN_BOTTOM_WIN likewise pairs MainBottomWin with BottomWin.prefab.
	/// </summary>
	public const string MAIN_TOP_WIN = "MainTopWin";
	public const string MAIN_WIN = "MainWin";
	public const string MAIN_BOTTOM_WIN = "MainBottomWin";
	public const string MYSTICAL_TREE_WIN = "MysticalTreeWin"; 
	public const string INTIMACY_WIN = "IntimacyWin";
	public const string RANK_WIN = "RankWin";
	/// <summary>
	/// LOADING and LOADING_WIN are separate windows with distinct values, Loading and LoadingWin,
	/// and separate prefabs.
	/// </summary>
	public const string LOADING = "Loading";
	public const string INTIMACY_DIALOG = "IntimacyDialog";
	public const string FORMATION_LOOK_WIN = "FormationLookWin";
	public const string HOME_SHOP_WIN = "HomeShopWin";
	public const string HOME_ITEM_WIN = "HomeItemWin";
	public const string GUIDE_MAIN_WIN = "GuideMainWin";
	public const string FAMILY_CREATE_WIN = "FamilyCreateWin";
	public const string FAMILY_CHANGE_ICON_WIN = "FamilyChangeIconWin";
	public const string FAMILY_DETAIL_WIN = "FamilyDetailWin";
	public const string FAMILY_MEMBER_WIN = "FamilyMemberWin";
	public const string BOX_SHOP_WIN = "BoxShopWin";
	public const string BOX_SHOP_BUY_WIN = "BoxShopBuyWin";
	public const string BOX_LOCK_TIP_WIN = "BoxLockTipWin";
	public const string LEVEL_SWEEP_WIN = "LevelSweepWin";	
	/// <summary>
	/// Value AchievementTip has no Win suffix, matching its prefab file name.
	/// </summary>
	public const string ACHIEVE_TIP_WIN = "AchievementTip";
	public const string ACTIVITY_LIST_WIN = "ActivityListWin";		
	public const string ACTIVITY_SEVEN_WIN = "ActivitySevenWin";		
	public const string SIGNIN_WIN = "SignInWin";		
}
