/*
 * Keeps one controller per window name, all built on first access from the Windows table, and
 * sends every lookup, open and close through that dictionary. A name lookup is a dictionary hit,
 * while a type lookup scans the values for the first match. CreateWin gives each opening a depth
 * from the controller's ELevel plus a running counter, so within one level a later opening sorts
 * above an earlier one. All state is static and nothing here resets it, so the controllers and the
 * counter last as long as the class does.
 */
using System;
using System.Collections.Generic;

namespace UI.Controller
{
    /// <summary>
    /// Opens and closes windows by UI name through the controllers listed in Windows.
    /// </summary>
    public class UIManager
    {
        /// <summary>
        /// Null until the Controllers getter first runs. Read only through Controllers.
        /// </summary>
        private static Dictionary<string, ControllerBase> _controllers;
        /// <summary>
        /// Incremented once per CreateWin call that finds a controller, whether or not the window
        /// was already open. Only its value mod 1000 is used.
        /// </summary>
        private static int _openCount;

        /// <summary>
        /// Every window the game opens: its UI name and how its controller is made with the name.
        /// A new window is one more line here.
        /// </summary>
        private static readonly (string name, Func<string, ControllerBase> create)[] Windows =
        {
            (UIName.LOGIN_WIN, name => new LoginWinController(name)),
            (UIName.SELECT_SERVER_WIN, name => new SelectServerWinController(name)),
            (UIName.OFFLINE_REWARD_WIN, name => new OfflineRewardWinController(name)),
            (UIName.LOADING, name => new LoadingController(name)),
            (UIName.WAITING, name => new WaitingController(name)),
            (UIName.TIPS, name => new TipsWinController(name)),
            (UIName.MESSAGE_DIALOG, name => new MessageDialogController(name)),
            (UIName.MAIN_WIN, name => new MainWinController(name)),
            (UIName.MAIN_TOP_WIN, name => new MainTopWinController(name)),
            (UIName.MAIN_BOTTOM_WIN, name => new MainBottomWinController(name)),
            (UIName.MONEY_TOP_WIN, name => new MoneyTopWinController(name)),
            (UIName.NORMAL_BATTLE_WIN, name => new NormalBattleWinController(name)),
            (UIName.SKILL_WIN, name => new SkillWinController(name)),
            (UIName.DELL_SKILLA_TIME_WIN, name => new SkillDeleTimeController(name)),
            (UIName.BOSS_INFO_WIN, name => new BossInfoWinController(name)),
            (UIName.BATTLE_INFO_WIN, name => new BattleInfoWinController(name)),
            (UIName.OFFER_REWARD_WIN, name => new OfferRewardWinController(name)),
            (UIName.OFFER_REWARD_INFO_WIN, name => new OfferRewardInfoWinController(name)),
            (UIName.LEVEL_CARD_WIN, name => new LevelCardWinController(name)),
            (UIName.LEVEL_CARD_DROP_OUT_WIN, name => new LevelCardDropOutController(name)),
            (UIName.LEVEL_SWEEP_WIN, name => new LevelCardSweepController(name)),
            (UIName.HERO_MAIN_WIN, name => new HeroMainWinController(name)),
            (UIName.HERO_LINEUP_HELP_WIN, name => new HeroMainHelpWinController(name)),
            (UIName.HERO_FORMATION_WIN, name => new HeroFormationWinController(name)),
            (UIName.HERO_DETAIL_WIN, name => new HeroDetailWinController(name)),
            (UIName.HERO_DICT_DETAIL_WIN, name => new HeroDictDetailWinController(name)),
            (UIName.HERO_RISE_LV_WIN, name => new RiseLvController(name)),
            (UIName.INTIMACY_WIN, name => new IntimacyController(name)),
            (UIName.INTIMACY_DIALOG, name => new IntimacyDialogController(name)),
            (UIName.CURISE_TROUPE_WIN, name => new CuriseTroupeWinController(name)),
            (UIName.BOX_WIN, name => new BoxWinController(name)),
            (UIName.BOX_LOCK_TIP_WIN, name => new BoxLockTipWinController(name)),
            (UIName.OPEN_BOX_WIN, name => new OpenBoxWinController(name)),
            (UIName.ACTIVITY_REWARD_WIN, name => new ActivityRewardWinController(name)),
            (UIName.BOX_SHOP_WIN, name => new BoxShopController(name)),
            (UIName.BOX_SHOP_BUY_WIN, name => new BoxShopBuyController(name)),
            (UIName.POINT_GOLD_WIN, name => new PointGoldWinController(name)),
            (UIName.RECHARGE_WIN, name => new RechargeWinController(name)),
            (UIName.CHAT_MAIN_WIN, name => new ChatMainWinController(name)),
            (UIName.FAMILY_CREATE_WIN, name => new FamilyCreateController(name)),
            (UIName.FAMILY_CHANGE_ICON_WIN, name => new FamilyChangeIconController(name)),
            (UIName.FAMILY_DETAIL_WIN, name => new FamilyDetailController(name)),
            (UIName.FAMILY_MEMBER_WIN, name => new FamilyMemberController(name)),
            (UIName.FORMATION_LOOK_WIN, name => new FormationLookController(name)),
            (UIName.RANK_WIN, name => new RankController(name)),
            (UIName.ACHIEVEMENT_WIN, name => new AchievementWinController(name)),
            (UIName.ACTIVITY_LIST_WIN, name => new ActivityListController(name)),
            (UIName.ACTIVITY_SEVEN_WIN, name => new ActivitySevenController(name)),
            (UIName.USER_SET_WIN, name => new UserSetWinController(name)),
            (UIName.USER_SET_EDIT_WIN, name => new UserSetEditWinController(name)),
            (UIName.CHANGE_ICON_WIN, name => new ChangeIconWinController(name)),
            (UIName.GUIDE_MAIN_WIN, name => new GuideMainWinController(name)),
            (UIName.HOME_HALL_WIN, name => new HomeHallWinController(name)),
            (UIName.CLEAN_SHOP_WIN, name => new CleanShopWinController(name)),
            (UIName.HOME_SHOP_WIN, name => new HomeShopWinController(name)),
            (UIName.HOME_ITEM_WIN, name => new HomeItemWinController(name)),
            (UIName.MYSTICAL_TREE_WIN, name => new MysticalTreeController(name)),
            (UIName.TREE_BAG_WIN, name => new TreeBagWinController(name)),
            (UIName.TREE_RISE_LV_WIN, name => new TreeRiseLvWinController(name)),
        };

        /// <summary>
        /// Controllers are built in Windows order. A repeated name would keep only the later
        /// controller, since the indexer overwrites.
        /// </summary>
        private static Dictionary<string, ControllerBase> Controllers
        {
            get
            {
                // Each constructor runs once, on the first call to any method here that reaches
                // Controllers.
                if (_controllers == null)
                {
                    _controllers = new Dictionary<string, ControllerBase>();
                    foreach (var window in Windows)
                    {
                        _controllers[window.name] = window.create(window.name);
                    }
                }
                return _controllers;
            }
        }

        public static ControllerBase GetControler(string name)
        {
            ControllerBase controller;
            // An unknown name gives null rather than throwing. A null name throws
            // ArgumentNullException from the dictionary.
            return Controllers.TryGetValue(name, out controller) ? controller : null;
        }

        public static T GetControler<T>() where T : ControllerBase
        {
            // Dictionary value order is not specified, so if two controllers match T, which one is
            // returned is not fixed. The is test also matches subclasses of T.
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
            // A window counts as open when its controller holds a window object. An unknown name
            // counts as closed.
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
            // An unknown name logs an error and opens nothing.
            if (controller == null)
            {
                Utils.LogSys.LogError("CreateWin: no window named " + name);
                return;
            }
            // The expression is ELevel*10000 plus ((++_openCount) % 1000)*10. Example: level 2 on
            // the 37th opening gives 20000 + 370 = 20370. The counter part runs from 0 to 9990, so
            // levels never overlap. On the 1000th opening it wraps to 0 and sorts below that
            // level's earlier windows.
            controller.CreateWin((int)controller.ELevel * 10000 + ++_openCount % 1000 * 10, byAction);
        }

        public static void CreateWinByAction(string name, object param)
        {
            // Passes byAction as true. CreateWin drops param.
            CreateWin(name, true, param);
        }

        public static void DestroyWin(string name, bool byAction = false, object param = null)
        {
            ControllerBase controller = GetControler(name);
            // An unknown name does nothing.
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
            // Loops over a copy of the values, so any change to the dictionary during DestroyWin
            // does not disturb the loop.
            foreach (ControllerBase controller in new List<ControllerBase>(Controllers.Values))
            {
                // Compares against each controller's sName, so a name that matches none closes
                // every window. DestroyWin is also called on windows that are not open, and its
                // effect there is up to the controller.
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
