using System;
using System.Collections.Generic;

namespace UI.Controller
{
    /// <summary>
    /// Opens and closes windows by UI name through the controllers listed in Windows.
    /// </summary>
    public class UIManager
    {
        private static Dictionary<string, ControllerBase> _controllers;
        private static int _openCount;

        /// <summary>
        /// Every window the game opens: its UI name and its controller class, made with the name.
        /// A new window is one more line here. A class that is not in the build is skipped.
        /// </summary>
        private static readonly string[,] Windows =
        {
            { UIName.LOGIN_WIN, "LoginWinController" },
            { UIName.SELECT_SERVER_WIN, "SelectServerWinController" },
            { UIName.OFFLINE_REWARD_WIN, "OfflineRewardWinController" },
            { UIName.LOADING, "LoadingController" },
            { UIName.WAITING, "WaitingController" },
            { UIName.TIPS, "TipsWinController" },
            { UIName.MESSAGE_DIALOG, "MessageDialogController" },
            { UIName.MAIN_WIN, "MainWinController" },
            { UIName.MAIN_TOP_WIN, "MainTopWinController" },
            { UIName.MAIN_BOTTOM_WIN, "MainBottomWinController" },
            { UIName.MONEY_TOP_WIN, "MoneyTopWinController" },
            { UIName.NORMAL_BATTLE_WIN, "NormalBattleWinController" },
            { UIName.SKILL_WIN, "SkillWinController" },
            { UIName.DELL_SKILLA_TIME_WIN, "SkillDeleTimeController" },
            { UIName.BOSS_INFO_WIN, "BossInfoWinController" },
            { UIName.BATTLE_INFO_WIN, "BattleInfoWinController" },
            { UIName.OFFER_REWARD_WIN, "OfferRewardWinController" },
            { UIName.OFFER_REWARD_INFO_WIN, "OfferRewardInfoWinController" },
            { UIName.LEVEL_CARD_WIN, "LevelCardWinController" },
            { UIName.LEVEL_CARD_DROP_OUT_WIN, "LevelCardDropOutController" },
            { UIName.LEVEL_SWEEP_WIN, "LevelCardSweepController" },
            { UIName.HERO_MAIN_WIN, "HeroMainWinController" },
            { UIName.HERO_LINEUP_HELP_WIN, "HeroMainHelpWinController" },
            { UIName.HERO_FORMATION_WIN, "HeroFormationWinController" },
            { UIName.HERO_DETAIL_WIN, "HeroDetailWinController" },
            { UIName.HERO_DICT_DETAIL_WIN, "HeroDictDetailWinController" },
            { UIName.HERO_RISE_LV_WIN, "RiseLvController" },
            { UIName.INTIMACY_WIN, "IntimacyController" },
            { UIName.INTIMACY_DIALOG, "IntimacyDialogController" },
            { UIName.CURISE_TROUPE_WIN, "CuriseTroupeWinController" },
            { UIName.BOX_WIN, "BoxWinController" },
            { UIName.BOX_LOCK_TIP_WIN, "BoxLockTipWinController" },
            { UIName.OPEN_BOX_WIN, "OpenBoxWinController" },
            { UIName.ACTIVITY_REWARD_WIN, "ActivityRewardWinController" },
            { UIName.BOX_SHOP_WIN, "BoxShopController" },
            { UIName.BOX_SHOP_BUY_WIN, "BoxShopBuyController" },
            { UIName.POINT_GOLD_WIN, "PointGoldWinController" },
            { UIName.RECHARGE_WIN, "RechargeWinController" },
            { UIName.CHAT_MAIN_WIN, "ChatMainWinController" },
            { UIName.FAMILY_CREATE_WIN, "FamilyCreateController" },
            { UIName.FAMILY_CHANGE_ICON_WIN, "FamilyChangeIconController" },
            { UIName.FAMILY_DETAIL_WIN, "FamilyDetailController" },
            { UIName.FAMILY_MEMBER_WIN, "FamilyMemberController" },
            { UIName.FORMATION_LOOK_WIN, "FormationLookController" },
            { UIName.RANK_WIN, "RankController" },
            { UIName.ACHIEVEMENT_WIN, "AchievementWinController" },
            { UIName.ACTIVITY_LIST_WIN, "ActivityListController" },
            { UIName.ACTIVITY_SEVEN_WIN, "ActivitySevenController" },
            { UIName.USER_SET_WIN, "UserSetWinController" },
            { UIName.USER_SET_EDIT_WIN, "UserSetEditWinController" },
            { UIName.CHANGE_ICON_WIN, "ChangeIconWinController" },
            { UIName.GUIDE_MAIN_WIN, "GuideMainWinController" },
            { UIName.HOME_HALL_WIN, "HomeHallWinController" },
            { UIName.CLEAN_SHOP_WIN, "CleanShopWinController" },
            { UIName.HOME_SHOP_WIN, "HomeShopWinController" },
            { UIName.HOME_ITEM_WIN, "HomeItemWinController" },
            { UIName.MYSTICAL_TREE_WIN, "MysticalTreeController" },
            { UIName.TREE_BAG_WIN, "TreeBagWinController" },
            { UIName.TREE_RISE_LV_WIN, "TreeRiseLvWinController" },
        };

        private static Dictionary<string, ControllerBase> Controllers
        {
            get
            {
                if (_controllers == null)
                {
                    _controllers = new Dictionary<string, ControllerBase>();
                    for (int i = 0; i < Windows.GetLength(0); i++)
                    {
                        Type type = Type.GetType(Windows[i, 1]);
                        if (type != null)
                        {
                            _controllers[Windows[i, 0]] = (ControllerBase)Activator.CreateInstance(type, Windows[i, 0]);
                        }
                    }
                }
                return _controllers;
            }
        }

        public static ControllerBase GetControler(string name)
        {
            ControllerBase controller;
            return Controllers.TryGetValue(name, out controller) ? controller : null;
        }

        public static T GetControler<T>() where T : ControllerBase
        {
            foreach (ControllerBase controller in Controllers.Values)
            {
                if (controller is T)
                {
                    return (T)controller;
                }
            }
            return null;
        }

        public static bool IsWinShow(string name)
        {
            ControllerBase controller = GetControler(name);
            return controller != null && controller.winObject != null;
        }

        /// <summary>
        /// Opens the window unless it is open. Windows of a higher UILevel draw above lower ones, and
        /// within a level the later window draws on top. The last two arguments are taken for the
        /// callers that pass them and change nothing.
        /// </summary>
        public static void CreateWin(string name, bool byAction = false, object param = null, bool option = false)
        {
            ControllerBase controller = GetControler(name);
            if (controller == null)
            {
                Utils.LogSys.LogError("CreateWin: no window named " + name);
                return;
            }
            controller.CreateWin((int)controller.ELevel * 10000 + ++_openCount % 1000 * 10, byAction);
        }

        public static void CreateWinByAction(string name, object param)
        {
            CreateWin(name, true, param);
        }

        public static void DestroyWin(string name, bool byAction = false, object param = null)
        {
            ControllerBase controller = GetControler(name);
            if (controller != null)
            {
                controller.DestroyWin(byAction);
            }
        }

        /// <summary>
        /// Closes every open window except the one named.
        /// </summary>
        public static void RemoveAllWinExpect(string name)
        {
            foreach (ControllerBase controller in new List<ControllerBase>(Controllers.Values))
            {
                if (controller.sName != name)
                {
                    controller.DestroyWin(false);
                }
            }
        }
    }
}

// Imported by some windows' files, which take nothing from it.
namespace UI.Manager
{
}
