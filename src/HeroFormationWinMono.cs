/*
 * Awake builds one list, _heros, from the controller's state, and both cell drawing and click
 * handling read it by index, so a cell's index means the same thing in both. The mode is chosen in
 * a fixed order: FormationList first, then whether SelectHeroCell stands in the current team, and
 * otherwise slot picking. Slot picking pads the list with nulls up to the slot count. OnShowItem
 * stores each cell's index on the cell so OnClickCell can read it back. Every click path ends in
 * GoBack, except a refused locked slot, which leaves the window open.
 */
using System.Collections.Generic;
using UnityEngine;
using UI.Controller;
using HeroData;
using MyExtensionMethod;

/// <summary>
/// The hero picker. With a FormationList it lists those heroes and a pick fires
/// HERO_FORMATION_SELECT {dictID: the hero's id}. With a SelectHeroCell standing in the current team
/// it lists the bench heroes and the pick takes its place; with one on the bench it lists the
/// team's 12 slots and the pick puts it there (over the slot's hero, or into an open empty slot;
/// a slot below its level is refused). A team change is saved and the hero panel redrawn.
/// </summary>
public class HeroFormationWinMono : BaseMono
{
    /// <summary>
    /// Root path that every lookup in this window is built on.
    /// </summary>
    private const string _container = "Container";

    private HeroFormationWinController _controller;
    private UIGridCellMgr _cellMgr;
    private UIScrollView _scrollView;

    /// <summary>
    /// In slot mode a null entry stands for an empty team slot, and its index is the slot number.
    /// </summary>
    private List<HeroCell> _heros = new List<HeroCell>();
    /// <summary>
    /// Set only in the third mode. It tells OnClickCell that the index is a team slot, not a hero
    /// to swap in.
    /// </summary>
    private bool _pickSlot;

    protected override void ReplaceAwake()
    {
        _controller = UIManager.GetControler<HeroFormationWinController>();
        _scrollView = FindComponent<UIScrollView>(_container + "/ScrollView");
        _cellMgr = FindComponent<UIGridCellMgr>(_container + "/ScrollView/Grid");
        _cellMgr.onShowItem = OnShowItem;
        UIEventListener.Get(FindGameObject(_container + "/closeBtn")).onClick = OnCloseCall;
        _controller.SetScrollViewRenderQueue(_scrollView.gameObject);

        HeroDataMgr mgr = GameDataMgr.HERO_DATA_MGR;
        List<HeroCell> team = mgr.GetCurrentTeam();
        string title = _controller.Title;
        // FormationList is tested first, so when it is set, SelectHeroCell is ignored.
        if (_controller.FormationList != null)
        {
            _heros.AddRange(_controller.FormationList);
        }
        else if (team.Contains(_controller.SelectHeroCell))
        {
            // FindAll returns a new list that replaces the empty one from the field initializer.
            // Membership goes through List.Contains, so HeroCell's Equals decides which heroes
            // count as in the team.
            _heros = mgr.AllHeros.FindAll(h => !team.Contains(h));
        }
        else
        {
            _pickSlot = true;
            _heros.AddRange(team);
            // TEAM_LV_LIMIT's length is the slot count. Example: a team of 5 and 12 limits gives 5
            // heroes followed by 7 nulls, one cell per slot.
            while (_heros.Count < HeroDataMgr.TEAM_LV_LIMIT.Length)
            {
                _heros.Add(null);
            }
        }
        // A title from the controller wins. For a null title, HeroTeamIndex counts from zero, so
        // team 0 takes the text key common_str_num_1.
        FindComponent<UILabel>(_container + "/title").text = title ?? GameText.Format("hero_formation", GameText.GetStr("common_str_num_" + (mgr.HeroTeamIndex + 1)));
        ResetList(_cellMgr, _scrollView, _heros.Count, true);
    }

    private void OnShowItem(GameObject box, int index, GameObject cell)
    {
        HeroCell hero = _heros[index];
        Transform tr = cell.transform;
        // The index stored here is what OnClickCell reads to find the hero or slot.
        ComponentData.Get(cell).Tag = index;
        // Plain assignment, not +=, so a cell that is shown again still has a single handler.
        UIEventListener.Get(cell).onClick = OnClickCell;
        tr.Find<GameObject>("empty").SetActive(hero == null);
        tr.Find<GameObject>("non_empty").SetActive(hero != null);
        if (hero == null)
        {
            // Only empty cells check the lock. Example: with a limit of 30 at this index and
            // player level 25, the label shows the level text; at level 30 or above it is blank.
            bool locked = GameDataMgr.PLAYER_DATA.Level < HeroDataMgr.TEAM_LV_LIMIT[index];
            tr.Find<UILabel>("empty/label").text = locked ? string.Format(GameText.GetStr("dog_level"), HeroDataMgr.TEAM_LV_LIMIT[index]) : string.Empty;
            return;
        }
        int phase = UtilTools.GetPhaseType(hero.phase);
        // Phase type 4 shares background 3. Every other type uses its own number, so 2 gives
        // hero_icon_bg_2.
        tr.Find<UISprite>("non_empty/panel").spriteName = "hero_icon_bg_" + (phase == 4 ? 3 : phase);
        tr.Find<UISprite>("non_empty/icon").spriteName = hero.Config.avatar;
        tr.Find<UISprite>("non_empty/type").spriteName = UtilTools.GetPropIconStr(hero.Config.hero_prop);
        tr.Find<UILabel>("non_empty/name").text = hero.Config.name;
        tr.Find<UILabel>("non_empty/Lv/lv").text = string.Format(GameText.GetStr("dog_level"), hero.Lv);
        tr.Find<UILabel>("non_empty/Fight/fight").text = UtilTools.GetShortStringNumber(hero.GetHeroFight());
    }

    private void OnClickCell(GameObject sender)
    {
        int index = ComponentData.Get(sender).Tag;
        HeroCell hero = _heros[index];
        HeroDataMgr mgr = GameDataMgr.HERO_DATA_MGR;
        if (_controller.FormationList != null)
        {
            EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
            args.AddArg("dictID", hero.heroID.ToString());
            EventManager.EventSystem.CallEvent(EventManager.EventID.HERO_FORMATION_SELECT, args);
            _controller.GoBack();
            return;
        }
        if (_pickSlot)
        {
            // A filled slot is taken at any player level. Only an empty slot under its
            // TEAM_LV_LIMIT entry is refused, and then the window stays open.
            if (hero == null && GameDataMgr.PLAYER_DATA.Level < HeroDataMgr.TEAM_LV_LIMIT[index])
            {
                UtilTools.ShowMessage(string.Format(GameText.GetStr("dog_level"), HeroDataMgr.TEAM_LV_LIMIT[index]), "[24fcff]");
                return;
            }
            // Puts SelectHeroCell, a bench hero, at this slot. SetTeamHero decides what happens to
            // the hero already there.
            mgr.SetTeamHero(index, _controller.SelectHeroCell);
        }
        else
        {
            // In this mode SelectHeroCell stands in the team, so IndexOf finds its slot and the
            // picked bench hero goes there.
            mgr.SetTeamHero(mgr.GetCurrentTeam().IndexOf(_controller.SelectHeroCell), hero);
        }
        // After either kind of team change, the save and the hero panel redraw run before the
        // window closes.
        mgr.SaveData();
        UIManager.GetControler<HeroMainWinController>().RequestUpdate();
        _controller.GoBack();
    }

    private void OnCloseCall(GameObject sender)
    {
        _controller.GoBack();
    }
}
