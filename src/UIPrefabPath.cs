/*
 * Relative asset paths to prefabs for windows, icon atlases, effects, levels and objects. The
 * window entries reuse UIName's constant names, and most files are named after the UIName value;
 * for example, BOX_SHOP_WIN is BoxShopWin there and UI/BoxShop/BoxShopWin.prefab here. Most
 * members are const, so their text is compiled into each caller and a change needs callers
 * rebuilt; two are static fields read at run time.
 */
using UnityEngine;

public class UIPrefabPath 
{
    #region 预设路径

    public const string NORMAL_BATTLE_WIN = "UI/Battle/NormalBattleWin.prefab";
    public const string LOGIN_WIN = "UI/Login/LoginWin.prefab";
	public const string SELECT_SERVER_WIN = "UI/Login/SelectServerWin.prefab";

	public const string HERO_MAIN_WIN = "UI/Hero/HeroMainWin.prefab";
	/// <summary>
	/// The file is HeroMainHelpWin, not named after the constant; UIName holds the same value.
	/// </summary>
	public const string HERO_LINEUP_HELP_WIN = "UI/Hero/HeroMainHelpWin.prefab";
	public const string HERO_FORMATION_WIN = "UI/Hero/HeroFormationWin.prefab";
	public const string HERO_DICT_DETAIL_WIN = "UI/Hero/HeroDictDetailWin.prefab";
	public const string HERO_DETAIL_WIN = "UI/Hero/HeroDetailWin.prefab";

	/// <summary>
	/// Sits directly under UI with no subfolder, unlike the other windows.
	/// </summary>
	public const string MONEY_TOP_WIN = "UI/MoneyTopWin.prefab";

	public const string LEVEL_CARD_WIN = "UI/LevelCard/LevelCardWin.prefab";
	public const string LEVEL_CARD_DROP_OUT_WIN = "UI/LevelCard/LevelCardDropOutWin.prefab";
	
	public const string BOX_WIN = "UI/Box/BoxWin.prefab";
	
	public const string POINT_GOLD_WIN = "UI/PointGold/PointGoldWin.prefab";
	
	public const string OFFER_REWARD_WIN = "UI/OfferReward/OfferRewardWin.prefab";	
	
	public const string OFFER_REWARD_INFO_WIN = "UI/OfferReward/OfferRewardInfoWin.prefab";
	
	/// <summary>
	/// Kept in the MainWin folder beside the main window prefabs.
	/// </summary>
	public const string BOSS_INFO_WIN = "UI/MainWin/BossInfoWin.prefab";

	public const string SKILL_WIN = "UI/SkillWin/SkillWin.prefab";

	public const string RECHARGE_WIN = "UI/Recharge/RechargeWin.prefab";

	public const string CHAT_MAIN_WIN = "UI/Chat/ChatMainWin.prefab";

	/// <summary>
	/// Stored as SkillCDWin in the SkillWin folder; the constant name does not reflect the file
	/// name.
	/// </summary>
	public const string DELL_SKILLA_TIME_WIN = "UI/SkillWin/SkillCDWin.prefab";

	public const string CHANGE_ICON_WIN = "UI/PlayerIcon/ChangeIconWin.prefab";

	public const string OFFLINE_REWARD_WIN = "UI/OfflineReward/OfflineRewardWin.prefab";

	public const string USER_SET_WIN = "UI/UserSet/UserSetWin.prefab";

	public const string USER_SET_EDIT_WIN = "UI/UserSet/UserSetEditWin.prefab";

	public const string OPEN_BOX_WIN = "UI/Box/OpenBoxWin.prefab";

	/// <summary>
	/// Lives in the Box folder with BoxWin and OpenBoxWin.
	/// </summary>
	public const string ACTIVITY_REWARD_WIN = "UI/Box/ActivityRewardWin.prefab";

	public const string TREE_BAG_WIN = "UI/MysticalTree/TreeBagWin.prefab";

	public const string TREE_RISE_LV_WIN = "UI/MysticalTree/TreeRiseLvWin.prefab";

	public const string HOME_HALL_WIN = "UI/Home/HomeHallWin.prefab";

	public const string CLEAN_SHOP_WIN = "UI/Home/CleanShopWin.prefab";
		 
	public const string HOME_SHOP_WIN = "UI/Home/HomeShopWin.prefab";
	
	public const string HOME_ITEM_WIN = "UI/Home/HomeItemWin.prefab";

	public const string GUIDE_MAIN_WIN = "UI/GuideMgr/GuideMainWin.prefab";

	public const string ACHIEVEMENT_WIN = "UI/Achievement/AchievementWin.prefab";

	/// <summary>
	/// ObjectIconAtlas is the one atlas kept under UI/ObjectIcon.
	/// </summary>
	public const string ATLASE_ICON_OBJECT = "UI/ObjectIcon/ObjectIconAtlas.prefab";

	public const string ATLAS_ICON_TALENT = "";
    public const string ATLAS_ICON_BODY1 = "";
    public const string ATLAS_ICON_BODY2 = "";
    public const string ATLAS_ICON_BOSS = "";
    public const string ATLAS_ICON_MOBS = "";
    public const string ATLAS_ICON_NEWEQUIP = "";

    /// <summary>
    /// A trailing underscore is part of several atlas file names, such as SkillAtlas_ and
    /// SkillAtlas2_, while TaskAtlas and ReelAtlas have none, so paths must be copied exactly.
    /// </summary>
    public const string ATLAS_ICON_SKILL1 = "UI/Base/SkillAtlas_.prefab";
    public const string ATLAS_ICON_SKILL2 = "UI/Base/SkillAtlas2_.prefab";
    public const string ATLAS_ICON_TASK = "UI/Task/TaskAtlas.prefab";
    /// <summary>
    /// The emoji atlas sits in a nested Atlas folder under Chat, as the login atlas does under
    /// Login.
    /// </summary>
    public const string ATLAS_ICON_EMOJI = "UI/Chat/Atlas/EmojiAtlas_.prefab";
	public const string ATLAS_ICON_EQUIP = "UI/Base/ObjAtlas_.prefab";
    public const string ATLAS_ICON_HERO = "UI/Base/HeroAtlas_.prefab";
    public const string ATLAS_ICON_REEL = "UI/Base/ReelAtlas.prefab";
    public const string ATLAS_ICON_CONSUME = "UI/Base/PropAtlas_.prefab";
    public const string ATLAS_ICON_HERO_ITEM = "UI/Base/HeroItemAtlas.prefab";
    public const string ATLAS_ICON_HERO_SPECIAL_EQUIP = "UI/SpecialWeapons/SpecialWeaponsIconAtlas_.prefab";
    public const string ATLAS_COMMON = "UI/Base/CommonAtlas.prefab";
    public const string ATLAS_COMMON_BACK = "UI/Base/CommonBackAtlas_.prefab";
    public const string ATLAS_COMMON_BACKGROUND = "UI/Base/CommonBackgroundAtlas_.prefab";
	public const string ATLAS_LOGIN = "UI/Login/LoginAtlas/LoginAtlas.prefab";
	public const string TECH_ATLAS = "UI/TradeUnion/TechAtlas.prefab";

	/// <summary>
	/// Named for its role rather than its number; the file is effect_300.
	/// </summary>
	public const string EFFECT_OBJECT_DEATH = "Effects/Prefab/effect_300.prefab";

	/// <summary>
	/// The other effect constants carry their file number, so EFFECT_OBJECT_201 is
	/// effect_201.prefab; they are declared out of numeric order, with 214 before 204 to 209 and
	/// 301 between 209 and 217.
	/// </summary>
	public const string EFFECT_OBJECT_201 = "Effects/Prefab/effect_201.prefab";

	public const string EFFECT_OBJECT_202 = "Effects/Prefab/effect_202.prefab";

	public const string EFFECT_OBJECT_203 = "Effects/Prefab/effect_203.prefab"; 

	public const string EFFECT_OBJECT_210 = "Effects/Prefab/effect_210.prefab";

	public const string EFFECT_OBJECT_211 = "Effects/Prefab/effect_211.prefab";

	public const string EFFECT_OBJECT_212 = "Effects/Prefab/effect_212.prefab";

	public const string EFFECT_OBJECT_213 = "Effects/Prefab/effect_213.prefab";
	
	/// <summary>
	/// The _1 suffix names a separate file beside effect_213, as effect_220_1 does beside
	/// effect_220.
	/// </summary>
	public const string EFFECT_OBJECT_213_1 = "Effects/Prefab/effect_213_1.prefab";

	public const string EFFECT_OBJECT_214 = "Effects/Prefab/effect_214.prefab";
	
	public const string EFFECT_OBJECT_204 = "Effects/Prefab/effect_204.prefab";
	
	public const string EFFECT_OBJECT_205 = "Effects/Prefab/effect_205.prefab";
	
	public const string EFFECT_OBJECT_206 = "Effects/Prefab/effect_206.prefab";
	
	public const string EFFECT_OBJECT_207 = "Effects/Prefab/effect_207.prefab";
	
	public const string EFFECT_OBJECT_208 = "Effects/Prefab/effect_208.prefab";
	
	public const string EFFECT_OBJECT_209 = "Effects/Prefab/effect_209.prefab";
	
		
	public const string EFFECT_OBJECT_301 = "Effects/Prefab/effect_301.prefab";

	
	public const string EFFECT_OBJECT_217 = "Effects/Prefab/effect_217.prefab";
	
	public const string EFFECT_OBJECT_218 = "Effects/Prefab/effect_218.prefab";
	
	public const string EFFECT_OBJECT_219 = "Effects/Prefab/effect_219.prefab";
	
	public const string EFFECT_OBJECT_220 = "Effects/Prefab/effect_220.prefab";
	
	public const string EFFECT_OBJECT_220_1 = "Effects/Prefab/effect_220_1.prefab";
	
	public const string EFFECT_OBJECT_221 = "Effects/Prefab/effect_221.prefab";
	
	public const string EFFECT_OBJECT_222 = "Effects/Prefab/effect_222.prefab";
	
	/// <summary>
	/// Holds the same path as EFFECT_OBJECT_221, so both names resolve to effect_221.prefab;
	/// editing one leaves the other unchanged.
	/// </summary>
	public const string EFFFECT_OBJECT_221 = "Effects/Prefab/effect_221.prefab";

	
	public const string EFFECT_OBJECT_302 = "Effects/Prefab/effect_302.prefab";
	
	public const string EFFECT_OBJECT_303 = "Effects/Prefab/effect_303.prefab";
	
	public const string EFFECT_OBJECT_304 = "Effects/Prefab/effect_304.prefab";
	
	public const string EFFECT_OBJECT_305 = "Effects/Prefab/effect_305.prefab";
	
	public const string EFFECT_OBJECT_306 = "Effects/Prefab/effect_306.prefab";
	
	public const string EFFECT_OBJECT_307 = "Effects/Prefab/effect_307.prefab";
	
	public const string EFFECT_OBJECT_308 = "Effects/Prefab/effect_308.prefab";
	
	public const string EFFECT_OBJECT_309 = "Effects/Prefab/effect_309.prefab";


	/// <summary>
	/// Level and object prefabs sit under LevelsPrefab and Prefab, outside the UI and Effects
	/// folders.
	/// </summary>
	public const string LEVEL_100 = "LevelsPrefab/level_100.prefab";
		
	public const string LEVEL_101 = "LevelsPrefab/level_101.prefab";
	
	public const string LEVEL_102 = "LevelsPrefab/level_102.prefab";
		
	public const string OBJECT_100 = "Prefab/Object_100.prefab";

	public const string OBJECT_101 = "Prefab/Object_101.prefab";

	/// <summary>
	/// Static rather than const, so callers read the current value at run time and any reassignment
	/// changes what later reads get; NOTICE_WIN below is the other such member.
	/// </summary>
	public static string SCREENSHOT_WIN = "UI/Screenshot/ScreenshotWin.prefab";

	public const string TIPS = "UI/Tips/TipsWin.prefab";

	public static string NOTICE_WIN = "UI/Notice/NoticeWin.prefab";

	/// <summary>
	/// WAITING and LOADING share the UI/Waiting folder, while LOADING_WIN lives in UI/Loading.
	/// </summary>
	public const string WAITING = "UI/Waiting/Waiting.prefab";

	public const string MESSAGE_DIALOG = "UI/MessageDialog/MessageDialog.prefab";
	
	public const string MESSAGE_WIN = "UI/MessageDialog/MessageWin.prefab";

	public const string BACKGROUND_BLACK = "UI/Background/BackgroundBlack.prefab";

	public const string ALL_SERVER_BROADCAST = "UI/AllServerBroadcast/AllServerBroadcastWin.prefab";

	public const string LOADING_WIN = "UI/Loading/LoadingWin.prefab";
	
	public const string FADE_IN_WIN = "UI/Loading/FadeInWin.prefab";

	public const string MAIN_WIN = "UI/MainWin/MainWin.prefab";

	/// <summary>
	/// The file is TopWin, while UIName gives this window the value MainTopWin; MAIN_BOTTOM_WIN
	/// pairs BottomWin.prefab with MainBottomWin in the same way.
	/// </summary>
	public const string MAIN_TOP_WIN = "UI/MainWin/TopWin.prefab";

	public const string MAIN_BOTTOM_WIN = "UI/MainWin/BottomWin.prefab";

	/// <summary>
	/// Folder riseLevel starts in lower case, unlike the other UI folders.
	/// </summary>
	public const string HERO_RISE_LV_WIN = "UI/riseLevel/HeroRiseLvWin.prefab";

	public const string BATTLE_INFO_WIN = "UI/Battle/BattleInfoWin.prefab";

	/// <summary>
	/// Folder CricusTroupe and file CuriseTroupeWin differ in spelling, and both appear exactly as
	/// written in the path.
	/// </summary>
	public const string CURISE_TROUPE_WIN = "UI/CricusTroupe/CuriseTroupeWin.prefab";

	public const string MYSTICAL_TREE_WIN = "UI/MysticalTree/MysticalTreeWin.prefab";

	/// <summary>
	/// The intimacy windows live in the MysticalTree folder, not in a folder of their own.
	/// </summary>
	public const string INTIMACY_WIN = "UI/MysticalTree/IntimacyWin.prefab";

	public const string INTIMACY_DIALOG = "UI/MysticalTree/IntimacyDialog.prefab";
	
	public const string RANK_WIN = "UI/Rank/RankWin.prefab";
	
	public const string LOADING = "UI/Waiting/Loading.prefab";

	/// <summary>
	/// Kept in the Rank folder beside RankWin.
	/// </summary>
	public const string FORMATION_LOOK_WIN = "UI/Rank/FormationLookWin.prefab";

	public const string FAMILY_CREATE_WIN = "UI/Family/FamilyCreateWin.prefab";

	public const string FAMILY_CHANGE_ICON_WIN = "UI/Family/FamilyChangeIconWin.prefab";

	public const string FAMILY_DETAIL_WIN = "UI/Family/FamilyDetailWin.prefab";

	public const string FAMILY_MEMBER_WIN = "UI/Family/FamilyMemberWin.prefab"; 
	
	public const string BOX_SHOP_WIN = "UI/BoxShop/BoxShopWin.prefab";

	public const string BOX_SHOP_BUY_WIN = "UI/BoxShop/BoxShopBuyWin.prefab";

	/// <summary>
	/// Under Box, not BoxShop, unlike the two box shop windows above.
	/// </summary>
	public const string BOX_LOCK_TIP_WIN = "UI/Box/BoxLockTipWin.prefab";

	public const string LEVEL_SWEEP_WIN = "UI/LevelCard/LevelSweepWin.prefab";

	/// <summary>
	/// File AchievementTip has no Win suffix, matching UIName's value.
	/// </summary>
	public const string ACHIEVE_TIP_WIN = "UI/Achievement/AchievementTip.prefab";

	public const string ACTIVITY_LIST_WIN = "UI/Activity/ActivityListWin.prefab";

	public const string ACTIVITY_SEVEN_WIN = "UI/Activity/ActivitySevenWin.prefab";	
	
	/// <summary>
	/// The sign-in window shares the Activity folder with ActivityListWin and ActivitySevenWin.
	/// </summary>
	public const string SIGNIN_WIN = "UI/Activity/SignInWin.prefab";
	#endregion

}
