/*
 * Runs the hero panel of the main screen, which has two function tabs. One tab shows the chosen
 * team's stats and a scrolling grid of formation slots followed by spare heroes. The other shows a
 * catalogue with one cell per configured hero. ReplaceAwake caches every UI node once and draws
 * the panel, and EnterWin later fetches per-team intimacy values from the server and redraws. Both
 * grids are filled lazily by UIGridCellMgr, which calls OnShowItem or OnDictShowItem with a cell
 * index, so _allHeroDatas and _allDictHeroDatas must be rebuilt before each UpdateCells. A
 * batch-resolve mode keeps chosen hero UUIDs in _selectResolveDict, keyed by
 * UtilTools.GetPhaseType groups, and sends them to the server to be removed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UI.Controller;
using Utils;
using HeroData;
using MyExtensionMethod;
using System;
using System.Linq;


/* 主界面 -> 英雄面板 */
public class HeroMainWinMono : BaseMono
{
    /// <summary>
    /// Root path prefix for every node lookup in findObject.
    /// </summary>
    const string _container = "Container";

    private HeroMainWinController _controller;

    /// <summary>
    /// Number of config entries whose state is 1, counted by GetDictDataList; UpdateDictList uses
    /// it to know after which cell the catalogue jumps to its second section.
    /// </summary>
    int _animalCnt = 0;

    /// <summary>
    /// Function tabs: index 0 shows the formation layers, index 1 shows the catalogue (see
    /// updateFuncTab).
    /// </summary>
    Transform[] _funcType = new Transform[2];
    /// <summary>
    /// One tab per team; the index is passed to HERO_DATA_MGR.SetTeamIndex.
    /// </summary>
    Transform[] _formType = new Transform[HeroDataMgr.TEAM_COUNT];
    /// <summary>
    /// Value labels for the nine team properties, filled by index from
    /// HeroFightData.GetPropValueByIndex.
    /// </summary>
    UILabel[] _propList = new UILabel[9];

    /// <summary>
    /// Each select/last pair is kept equal by its update method; the "last" value is the toggle to
    /// switch off before the new one is switched on.
    /// </summary>
    private int _selectFuncType = 0;
    private int _lastFuncType = 0;
    private int _selectFormType = 0;
    private int _lastFormType = 0;

    private UILabel _formLabel;

    private UILabel _playerName;
    private UILabel _lvLabel;
    private UILabel _expPerLabel;
    private UILabel _fightLabel;
    private UISlider _expSlider;
    private UILabel _skillInfo;
    private GameObject _ObjectList;
    private GameObject _scrollView;
    private UIGridCellMgr _cellMgr;
    /// <summary>
    /// Current team first (_currentFormCnt entries, in team order), then sorted heroes outside that
    /// team; built by GetDataList.
    /// </summary>
    private List<HeroCell> _allHeroDatas;

    /// <summary>
    /// _listBgCellClone is a runtime copy of _listBgCell placed behind the spare-hero section and
    /// holding the batch-resolve controls; it is destroyed and recreated on every UpdateHeroList.
    /// </summary>
    private GameObject _listBgCell, _listBgCellClone;
    private GameObject _helpBtn;

    private GameObject _formInfoLayer;
    private GameObject _formListLayer;
    private GameObject _dictListLayer;

    //图鉴由于需求需要改变，滚动吧同时添加logo
    private GameObject _dictScrollView;
    private GameObject _dictContainer;
    /// <summary>
    /// The two clones are the section headers of the catalogue, recreated on every UpdateDictList.
    /// </summary>
    private GameObject _dictLineCell, _dictLineCellClone, _dictLineCellClone2;
    private UIGridCellMgr _dictCellMgr;
    private List<HeroCell> _allDictHeroDatas;

    /// <summary>
    /// Effect objects keyed by hero grid cell index; UpdateHeroCell destroys the entry for a cell
    /// before redrawing it.
    /// </summary>
    private Dictionary<int, effect.EffectObject> heroEffDic = new Dictionary<int, effect.EffectObject>();

    /// <summary>
    /// Size of the current team, set by GetDataList; it marks where formation entries end and spare
    /// heroes begin in _allHeroDatas.
    /// </summary>
    private int _currentFormCnt = 0;

    /// <summary>
    /// updateSelectResolveDict reads keys 0, 1 and 2 of this map for the gray, green and blue
    /// groups; it is refetched each time batch-resolve mode opens.
    /// </summary>
    private Dictionary<int, List<string>> _allResovleUUIDDict = null; // 全部可分解英雄UUID的数据集

    private bool _isAllResolveBtnDown = false; // 一键分解按钮是否被点击过
    private bool _grayResolve = false; // 是否分解灰色
    private bool _greenResolve = false; // 是否分解绿色
    private bool _blueResolve = false; // 是否分解蓝色

    /// <summary>
    /// Keys are UtilTools.GetPhaseType results; a key is removed once its list is emptied by
    /// unchecking, and onConfirmAllResolve reads keys 0 to 3.
    /// </summary>
    private Dictionary<int, List<string>> _selectResolveDict = new Dictionary<int, List<string>>(); // 选中英雄分解UUID的数据集

    protected override void ReplaceAwake()
    {
        // Must run first, because UpdateWin and ResetScrollView use the references it caches.
        findObject();

        // Restores the saved team so its tab, not tab 0, is selected on first draw.
        _lastFormType = GameDataMgr.HERO_DATA_MGR.HeroTeamIndex;

        UpdateWin();
        ResetScrollView();
    }

    public void EnterWin()
    {
        // The request runs in a coroutine so it is sent one frame later.
        StartCoroutine(DelayRequestList());
    }

    IEnumerator DelayRequestList()
    {
        // Waits one frame before building the request.
        yield return null;

        //战斗信息
        //cid	玩家id
        Dictionary<string, string> req = new Dictionary<string, string>();
        req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        // The reply goes to onReceiveHeroList; NO_MASK means no input-blocking mask is shown.
        HttpHelper.GetMgr().SendRequest(req, "/fight/init", onReceiveHeroList, MaskWindow.UI_MASK_MODE.NO_MASK);
    }

    void onReceiveHeroList(LitJson.JsonData data)
    {
        // Only code "0" is handled; any other code leaves hero data and UI unchanged.
        if (data["code"].ToString().Equals("0"))
        {
            // One array entry per team index, each a comma-separated list of floats in the same
            // order as that team's heroes; for example "1.5,2,0.3" sets the intimacy of a
            // three-hero team.
            LitJson.JsonData heroList = data["data"]["intimacy"];

            for (int i = 0; i < heroList.Count; i++)
            {
                string str = heroList[i].ToString();
                string[] heroIcmy = str.Split(new char[] { ',' });
                List<HeroCell> headList = GameDataMgr.HERO_DATA_MGR.GetHeroTeamByIndex(i);

                // A count mismatch stops the whole update: earlier teams keep their new values,
                // later teams are not touched, and UpdateWin is not called.
                if (heroIcmy.Length != headList.Count)
                {
                    Debug.LogError("onReceiveHeroList : HeroData is Wrong!!!!! :" + i + " -> " + str);
                    return;
                }
                for (int j = 0; j < headList.Count; j++)
                {
                    HeroCell hCell = headList[j];
                    // float.Parse throws a FormatException on an entry that is not a number.
                    hCell.SetIntimacty(float.Parse(heroIcmy[j]));
                }
            }

            UpdateWin();
        }
    }

    void findObject()
    {
        //非UGUI 的
        _controller = (HeroMainWinController)UIManager.GetControler("HeroMainWin");
        _controller.MoveContainer = FindGameObject(_container);

        for (int i = 0; i < _funcType.Length; i++)
        {
            // Tabs are named tab_0 and tab_1; OnFunctionTypeCall maps the sender's name back to
            // the index.
            _funcType[i] = FindTransform(_container + "/tab/Container/tab_" + i);
            UIEventListener.Get(_funcType[i].gameObject).onClick = OnFunctionTypeCall;
        }

        for (int i = 0; i < _formType.Length; i++)
        {
            _formType[i] = FindTransform(_container + "/FormInfo/form_tab/tab_" + i);
            UIEventListener.Get(_formType[i].gameObject).onClick = OnFormationTypeCall;
        }

        for (int i = 0; i < _propList.Length; i++)
        {
            Transform temp = FindTransform(_container + "/FormInfo/prop_info/prop_" + i);

            // Icon and caption are set once here by property index; only the value labels change
            // later, in UpdatePropInfo.
            temp.Find("icon").GetComponent<UISprite>().spriteName = "hero_prop_" + i;
            temp.Find("label").GetComponent<UILabel>().text = GameText.GetStr("hero_prop_name_" + i);

            _propList[i] = temp.Find("value").GetComponent<UILabel>();
        }

        _formInfoLayer = FindGameObject(_container + "/FormInfo");
        _formListLayer = FindGameObject(_container + "/FormList");
        _dictListLayer = FindGameObject(_container + "/DictList");

        _formLabel = FindComponent<UILabel>(_container + "/FormInfo/form_label");

        _playerName = FindComponent<UILabel>(_container + "/FormInfo/player_info/name");
        _lvLabel = FindComponent<UILabel>(_container + "/FormInfo/player_info/LV/lv");
        _expPerLabel = FindComponent<UILabel>(_container + "/FormInfo/player_info/LV/exp_bg/value_exp");
        _fightLabel = FindComponent<UILabel>(_container + "/FormInfo/player_info/LV/Fight/fight");
        _expSlider = FindComponent<UISlider>(_container + "/FormInfo/player_info/LV/exp_bg");

        _skillInfo = FindComponent<UILabel>(_container + "/FormInfo/skill_info");
        _ObjectList = FindGameObject(_container + "/FormList/scrollview/Container");
        _scrollView = FindGameObject(_container + "/FormList/scrollview");
        _listBgCell = FindGameObject(_container + "/FormList/bgCell");

        _cellMgr = FindComponent<UIGridCellMgr>(_container + "/FormList/scrollview/Container");
        // The grid calls OnShowItem for each cell it fills, passing the cell's index.
        _cellMgr.onShowItem = OnShowItem;

        _dictContainer = FindGameObject(_container + "/DictList/scrollview/Container");
        _dictScrollView = FindGameObject(_container + "/DictList/scrollview");
        _dictLineCell = FindGameObject(_container + "/DictList/bgCell");
        _dictCellMgr = FindComponent<UIGridCellMgr>(_container + "/DictList/scrollview/Container");
        _dictCellMgr.onShowItem = OnDictShowItem;

        // This sprite acts as the help button and opens HeroMainHelpWin.
        _helpBtn = transform.Find(_container + "/FormInfo/Sprite").gameObject;
        UIEventListener.Get(_helpBtn).onClick = OnHelpCall;

        // Clicking the formation info background scrolls the hero list back to the top.
        UIEventListener.Get(FindGameObject(_container + "/FormInfo/bg")).onClick = OnScrollToTop;

        _controller.SetScrollViewRenderQueue(_scrollView);
    }

    void OnHelpCall(GameObject btn)
    {
        UIManager.CreateWin("HeroMainHelpWin");
    }

    void OnScrollToTop(GameObject btn)
    {
        ResetScrollView();
    }

    public void UpdateWin()
    {
        // Re-applies the remembered tabs. updateFormTab always rebuilds the stats and hero list,
        // and updateFuncTab also rebuilds the catalogue when tab 1 is active.
        updateFuncTab(_lastFuncType);
        updateFormTab(_lastFormType);

        UpdatePlayerInfo();
    }

    public void UpdatePlayerInfo()
    {
        _playerName.text = GameDataMgr.PLAYER_DATA.Name;
        _lvLabel.text = string.Format(GameText.GetStr("dog_level"), GameDataMgr.PLAYER_DATA.Level);

        // Exp of 0 or below gives 0; for example Exp 450 with MaxExp 1000 gives 0.45, shown as
        // "45%" and as a slider value of 0.45.
        float expPer = GameDataMgr.PLAYER_DATA.Exp > 0 ? GameDataMgr.PLAYER_DATA.Exp / (float)GameDataMgr.PLAYER_DATA.MaxExp : 0;

        _expPerLabel.text = (expPer * 100).ToString("0") + "%";
        _expSlider.value = expPer;
    }

    public void UpdatePropInfo()
    {
        for (int i = 0; i < _propList.Length; i++)
        {
            // Property values are shortened by UtilTools.GetShortStringNumber before display.
            _propList[i].text = UtilTools.GetShortStringNumber(GameDataMgr.HERO_DATA_MGR.HeroFightData.GetPropValueByIndex(i));
        }

        _fightLabel.text = UtilTools.GetShortStringNumber(GameDataMgr.HERO_DATA_MGR.HeroFightData.GetCurrentFight());
    }

    public void DestoryCallBack()
    {
        // Releases the cached lists and resolve data and destroys only the runtime clones; the
        // template objects found in findObject stay.
        if (_allHeroDatas != null)
        {
            _allHeroDatas.Clear();
        }
        _allHeroDatas = null;

        if (_allDictHeroDatas != null)
        {
            _allDictHeroDatas.Clear();
        }
        _allDictHeroDatas = null;

        cleanResolveTempData();
        _allResovleUUIDDict = null;

        _selectResolveDict = null;

        if (_listBgCellClone != null)
        {
            GameObject.Destroy(_listBgCellClone);
        }
        _listBgCellClone = null;

        if (_dictLineCellClone != null)
        {
            GameObject.Destroy(_dictLineCellClone);
        }
        _dictLineCellClone = null;

        if (_dictLineCellClone2 != null)
        {
            GameObject.Destroy(_dictLineCellClone2);
        }
        _dictLineCellClone2 = null;
    }

    void OnFunctionTypeCall(GameObject sender)
    {
        UIButton tab = sender.GetComponent<UIButton>();
        int tabIndex = 0;

        switch (sender.name)
        {
            case "tab_0":
                tabIndex = 0;
                break;
            case "tab_1":
                tabIndex = 1;
                break;
        }

        // Clicking the tab that is already selected forces its toggle back on and rebuilds
        // nothing.
        if (_selectFuncType == tabIndex)
        {
            _funcType[_selectFuncType].GetComponent<UIToggle>().value = true;
            return;
        }

        updateFuncTab(tabIndex);
    }

    void updateFuncTab(int tabIndex)
    {
        // The old toggle is cleared before the new one is set, so when both indices are equal the
        // toggle still ends up on.
        _funcType[_lastFuncType].GetComponent<UIToggle>().value = false;
        _funcType[tabIndex].GetComponent<UIToggle>().value = true;
        _lastFuncType = tabIndex;
        _selectFuncType = tabIndex;

        // Tab 0 shows the formation info and list; any other index shows the catalogue, which is
        // rebuilt each time it is shown.
        if (_selectFuncType == 0)
        {
            _formInfoLayer.SetActive(true);
            _formListLayer.SetActive(true);
            _dictListLayer.SetActive(false);
        }
        else
        {
            _formInfoLayer.SetActive(false);
            _formListLayer.SetActive(false);
            _dictListLayer.SetActive(true);
            UpdateDictList();
        }
    }

    void OnFormationTypeCall(GameObject sender)
    {
        UIButton tab = sender.GetComponent<UIButton>();
        int tabIndex = 0;

        // tab_0 to tab_3 map to teams 0 to 3; any other name falls back to 0.
        switch (sender.name)
        {
            case "tab_0":
                tabIndex = 0;
                break;
            case "tab_1":
                tabIndex = 1;
                break;
            case "tab_2":
                tabIndex = 2;
                break;
            case "tab_3":
                tabIndex = 3;
                break;
        }

        if (_selectFormType == tabIndex)
        {
            _formType[_selectFormType].GetComponent<UIToggle>().value = true;
            return;
        }

        // A new team selection rebuilds the panel, scrolls the list to the top and uploads the
        // formation choice.
        updateFormTab(tabIndex);
        ResetScrollView();
        UtilTools.UploadHeroFormation();
    }

    public void ResetScrollView()
    {
        _scrollView.GetComponent<UIScrollView>().ResetPosition();
    }

    void updateFormTab(int tabIndex)
    {
        _formType[_lastFormType].GetComponent<UIToggle>().value = false;
        _formType[tabIndex].GetComponent<UIToggle>().value = true;
        _lastFormType = tabIndex;
        _selectFormType = tabIndex;

        // The number text key is one-based: tab 0 uses common_str_num_1.
        _formLabel.text = GameText.Format("hero_formation", GameText.GetStr("common_str_num_" + (tabIndex + 1)));

        // The team index is set before UpdatePropInfo and UpdateHeroList, because both read the
        // current team from the data manager.
        GameDataMgr.HERO_DATA_MGR.SetTeamIndex(tabIndex);

        UpdatePropInfo();
        UpdateHeroList();
    }

    public void OnDictShowItem(GameObject itemBox, int nIndex, GameObject item)
    {
        // The cell index is stored in Tag so OnClickDictHeroCell can find the hero again.
        ComponentData.Get(item).Tag = nIndex;

        UIEventListener.Get(item).onClick = OnClickDictHeroCell;

        UpdateDictHeroCell(item, nIndex);
    }

    public void UpdateDictList()
    {
        // Cells are 200 by 175, three per row; row and column give the position of the next cell,
        // and tempRow is the 1-based count of cells within the current section.
        int cWidth = 200, cHeight = 175;
        int row = 0, column = 0, tempRow = 1;

        _dictCellMgr.ClearCells();

        //动物界
        if (_dictLineCellClone != null)
        {
            GameObject.Destroy(_dictLineCellClone);
            _dictLineCellClone = null;
        }
        // The first header sits at y 750 and the second at y -1125; both positions are fixed and
        // do not depend on the number of cells.
        _dictLineCellClone = NGUITools.AddChild(_dictScrollView, _dictLineCell);
        _dictLineCellClone.transform.localPosition = new Vector3(0, 750, 0);
        _dictLineCellClone.transform.Find("Label").GetComponent<UILabel>().text = GameText.GetStr("hero_state_animal");

        //生物界
        if (_dictLineCellClone2 != null)
        {
            GameObject.Destroy(_dictLineCellClone2);
            _dictLineCellClone2 = null;
        }

        _dictLineCellClone2 = NGUITools.AddChild(_dictScrollView, _dictLineCell);
        _dictLineCellClone2.transform.localPosition = new Vector3(0, -1125, 0);
        _dictLineCellClone2.transform.Find("Label").GetComponent<UILabel>().text = GameText.GetStr("hero_state_person");

        if (_allDictHeroDatas != null)
        {
            _allDictHeroDatas.Clear();
        }
        _allDictHeroDatas = null;

        // Rebuilding the list also recomputes _animalCnt, which the loop below relies on.
        _allDictHeroDatas = GetDictDataList();
        int cnt = _allDictHeroDatas.Count;

        for (int i = 0; i < cnt; i++)
        {
            UIWidget box = _dictCellMgr.NewCellsBox(_dictContainer, cWidth, cHeight);
            // The position is taken before the counters advance. For example, with _animalCnt 4,
            // cells 0 to 2 land on y 460 and cell 3 on (0, 285). Then row jumps from 1 to 3, so
            // cell 4 lands on (0, -65) and one empty row is left for the second header.
            box.transform.localPosition = new Vector3(column * cWidth, (460 - cHeight * row), 0);
            if (tempRow % 3 == 0)
            {
                row++;
            }

            if (column == 2)
            {
                column = 0;
            }
            else
            {
                column++;
            }

            // The split is purely by position, so the first _animalCnt entries of the list form
            // the upper section.
            if (i == _animalCnt - 1)
            {
                row += 2;
                column = 0;
                tempRow = 1;
            }
            else
            {
                tempRow++;
            }

        }

        // The view is reset first, then UpdateCells fills cells through OnDictShowItem.
        _dictScrollView.GetComponent<UIScrollView>().ResetPosition();
        _dictCellMgr.UpdateCells();
    }

    void UpdateDictHeroCell(GameObject go, int index)
    {
        GameObject _non_empty = go.transform.Find("non_empty").gameObject;
        _non_empty.SetActive(true);
        UISprite _type = go.transform.Find("non_empty/type").GetComponent<UISprite>();
        UISprite _panel = go.transform.Find("non_empty/panel").GetComponent<UISprite>();
        UISprite _icon = go.transform.Find("non_empty/icon").GetComponent<UISprite>();

        UILabel _pieceNum = go.transform.Find<UILabel>("non_empty/piece/pieceNum");

        HeroCell hCell = _allDictHeroDatas[index];

        if (hCell != null)
        {
            _type.spriteName = UtilTools.GetPropIconStr(hCell.Config.hero_prop);
            int _phase = UtilTools.GetPhaseType(hCell.phase);
            // Phase group 4 reuses background 3; for example group 4 gives "hero_icon_bg_3" and
            // group 2 gives "hero_icon_bg_2".
            _panel.spriteName = "hero_icon_bg_" + (_phase == 4 ? 3 : _phase);
            _icon.spriteName = hCell.Config.avatar;
            _pieceNum.text = "x " + GameDataMgr.BOX_SHOP.PrieceNum(hCell.heroID);

            // GetDictDataList leaves uuid null for heroes the player has no copy of, so those
            // icons are grayed.
            if (hCell.uuid == null)
            {
                UtilTools.SetGray(_icon.transform, true);
            }
            else
            {
                UtilTools.RevertGray(_icon.transform, true, true);
            }
        }
    }

    void OnClickDictHeroCell(GameObject sender)
    {
        if (sender == null)
        {
            return;
        }
        // Tag holds the list index set in OnDictShowItem.
        int index = ComponentData.Get(sender).Tag;

        HeroCell heroCell = _allDictHeroDatas[index];
        if (heroCell != null)
        {
            UIManager.GetControler<HeroDictDetailWinController>().SelectHero = heroCell;
            UIManager.CreateWin("HeroDictDetailWin");
        }
    }

    private static int CompareDictHeroList(HeroCell x, HeroCell xs)
    {
        // The result is negated, so entries sort by heroID ascending, then by phase descending.
        // For example, two copies of one hero with phases 3 and 2 return -1000, putting the
        // phase-3 copy first, and that is the one GetDictDataList matches.
        int weigh = x.phase.CompareTo(xs.phase) * 1000 + xs.heroID.CompareTo(x.heroID) * 10000;

        return -weigh;
    }

    //获取图鉴需要的数据集合
    List<HeroCell> GetDictDataList()
    {
        // Owned heroes are merged with the current team so team members are also found when
        // matching config entries.
        List<HeroCell> heroCells = new List<HeroCell>(GameDataMgr.HERO_DATA_MGR.AllHeros);

        List<HeroCell> team = new List<HeroCell>(GameDataMgr.HERO_DATA_MGR.GetCurrentTeam());
        heroCells.AddRange(team);

        heroCells.Sort(CompareDictHeroList);


        _animalCnt = 0;
        List<HeroCell> resultList = new List<HeroCell>();
        Dictionary<string, ObjectDataConfigItem> data = Singleton<ConfigDataMgr>.getInstance().ObjectDataCfg.GetAllData();
        // One result is produced per config entry, in the order the config dictionary enumerates;
        // the sort above only decides which owned copy is matched first.
        foreach (KeyValuePair<string, ObjectDataConfigItem> kvp in data)
        {
            string _key = kvp.Key;
            ObjectDataConfigItem item = kvp.Value;

            string _uuid = null;
            // An unowned hero gets phase 1 and a null uuid.
            int _phase = 1;
            for (int i = 0; i < heroCells.Count; i++)
            {
                // The config key is parsed on each comparison; a key that is not an integer string
                // throws a FormatException.
                if (heroCells[i].heroID == int.Parse(_key))
                {
                    _uuid = heroCells[i].uuid;
                    _phase = heroCells[i].phase;
                    break;
                }
            }

            if (item.state == 1)
            {
                _animalCnt++;
            }

            // A new HeroCell is built for display, separate from the owned hero objects.
            HeroData.HeroCell heroData = new HeroData.HeroCell(_uuid, int.Parse(_key), 1, _phase);

            resultList.Add(heroData);
        }

        return resultList;
    }

    public void OnShowItem(GameObject itemBox, int nIndex, GameObject item)
    {
        ComponentData.Get(item).Tag = nIndex;

        UIEventListener.Get(item).onClick = OnClickHeroCell;

        UpdateHeroCell(item, nIndex);
    }

    public void UpdateHeroList()
    {
        // Here column is the number of formation slots: the first loop always lays out 12 cells,
        // filled or empty.
        int cWidth = 200, cHeight = 175, column = 12;
        int col = 0, row = 0;

        _cellMgr.ClearCells();

        if (_listBgCellClone != null)
        {
            GameObject.Destroy(_listBgCellClone);

            _listBgCellClone = null;
        }

        if (_allHeroDatas != null)
        {
            _allHeroDatas.Clear();
        }
        _allHeroDatas = null;
        _allHeroDatas = GetDataList();

        int cnt = _allHeroDatas.Count;

        for (int i = 0; i < column; i++)
        {
            UIWidget box = _cellMgr.NewCellsBox(_ObjectList, cWidth, cHeight);
            // Slots start at y 540, three per row, so 12 slots fill rows 0 to 3 and leave row at 4
            // and col at 0.
            box.transform.localPosition = new Vector3(col * cWidth, 540 - cHeight * row, 0);

            if ((i + 1) % 3 == 0)
            {
                row++;
            }

            if (col == 2)
            {
                col = 0;
            }
            else
            {
                col++;
            }

        }

        // Spare heroes continue from row 4 on a base 70 lower, at 470, leaving room for the
        // background's header; the first spare hero lands on (0, -230).
        for (int i = 0; i < cnt - _currentFormCnt; i++)
        {
            UIWidget box = _cellMgr.NewCellsBox(_ObjectList, cWidth, cHeight);
            box.transform.localPosition = new Vector3(col * cWidth, 470 - cHeight * row, 0);

            if ((i + 1) % 3 == 0)
            {
                row++;
            }

            if (col == 2)
            {
                col = 0;
            }
            else
            {
                col++;
            }
        }

        // The background and batch-resolve controls exist only when at least one hero is outside
        // the team.
        if (cnt - _currentFormCnt > 0)
        {
            _listBgCellClone = NGUITools.AddChild(_scrollView, _listBgCell);
            _listBgCellClone.transform.localPosition = new Vector3(0, 75, 0);
            // For n spare heroes the height is ceil((n-1)/3)*175+220; for example 5 heroes give
            // 2*175+220 = 570, and 1 hero gives 220.
            _listBgCellClone.GetComponent<UIWidget>().height = ((int)Math.Ceiling((cnt - _currentFormCnt - 1) / 3f) * 175 + 220);

            GameObject obj1 = _listBgCellClone.transform.Find("Sprite/normal").gameObject;
            GameObject obj2 = _listBgCellClone.transform.Find("Sprite/resolve").gameObject;

            // 按照一键分解情况更新切换布局
            obj1.SetActive(!_isAllResolveBtnDown);
            obj2.SetActive(_isAllResolveBtnDown);

            // 普通按钮
            GameObject normalBtn = _listBgCellClone.transform.Find("Sprite/normal/btn").gameObject;

            // 取消按钮
            GameObject cancelBtn = _listBgCellClone.transform.Find("Sprite/resolve/cancel_btn").gameObject;

            // 确定按钮
            GameObject okBtn = _listBgCellClone.transform.Find("Sprite/resolve/ok_btn").gameObject;

            // 依次更新灰绿蓝三个复选框
            for (int i = 0; i < 3; i++)
            {
                bool _toggle = false;
                GameObject _go = _listBgCellClone.transform.Find("Sprite/resolve/typeLayer/select_" + i).gameObject;
                UILabel _lbl = _go.transform.Find("Label").GetComponent<UILabel>();
                UIEventListener.Get(_go).onClick = onClickResolveTypeBtn;

                switch (i)
                {
                    case 0:
                        _toggle = _grayResolve;
                        _lbl.text = "[ffffff]灰色";
                        break;
                    case 1:
                        _toggle = _greenResolve;
                        _lbl.text = "[75ff33]绿色";
                        break;
                    case 2:
                        _toggle = _blueResolve;
                        _lbl.text = "[18fff7]蓝色";
                        break;
                    default:
                        break;
                }
                // The checkbox states come from the group flags, so a rebuild keeps the earlier
                // choices.
                _go.GetComponent<UIToggle>().value = _toggle;
            }

            // 设定一键分解按钮监听
            UIEventListener.Get(normalBtn).onClick = onAllResolveBtnDown;

            // 设定确定按钮监听
            UIEventListener.Get(okBtn).onClick = onConfirmAllResolve;

            // 设定取消按钮监听
            UIEventListener.Get(cancelBtn).onClick = onCloseAllResolve;
        }

        // Fills the visible cells through OnShowItem.
        _cellMgr.UpdateCells();
    }

    void onClickResolveTypeBtn(GameObject sender)
    {
        UIToggle tab = sender.GetComponent<UIToggle>();
        // The toggle's value is read after the click has already changed it.
        bool _toggle = tab.value;
        switch (sender.name)
        {
            case "select_0":
                _grayResolve = _toggle;
                break;
            case "select_1":
                _greenResolve = _toggle;
                break;
            case "select_2":
                _blueResolve = _toggle;
                break;
        }
        // The selection is rebuilt from the checked groups only, so heroes picked one by one are
        // dropped whenever a group checkbox changes.
        updateSelectResolveDict();
        _cellMgr.UpdateCells();
    }

    void updateResovleLayer()
    {
        // Swaps the normal and resolve layouts in place without rebuilding the list; UpdateCells
        // then reruns UpdateHeroCell so per-hero checkboxes show or hide.
        if (_listBgCellClone != null)
        {
            GameObject obj1 = _listBgCellClone.transform.Find("Sprite/normal").gameObject;
            GameObject obj2 = _listBgCellClone.transform.Find("Sprite/resolve").gameObject;

            // 按照一键分解情况更新切换布局
            obj1.SetActive(!_isAllResolveBtnDown);
            obj2.SetActive(_isAllResolveBtnDown);
        }

        _cellMgr.UpdateCells();
    }

    void updateSelectResolveDict()
    {
        // Needs _allResovleUUIDDict loaded by onAllResolveBtnDown, with a key for each checked
        // group; the lists are copied so later unchecking does not change the fetched data.
        _selectResolveDict.Clear();

        if (_grayResolve)
        {
            _selectResolveDict[0] = new List<string>();
            _selectResolveDict[0].AddRange(_allResovleUUIDDict[0]);
        }

        if (_greenResolve)
        {
            _selectResolveDict[1] = new List<string>();
            _selectResolveDict[1].AddRange(_allResovleUUIDDict[1]);
        }

        if (_blueResolve)
        {
            _selectResolveDict[2] = new List<string>();
            _selectResolveDict[2].AddRange(_allResovleUUIDDict[2]);
        }
    }

    void onAllResolveBtnDown(GameObject sender)
    {
        _isAllResolveBtnDown = true;

        if (_allResovleUUIDDict != null)
        {
            _allResovleUUIDDict.Clear();
            _allResovleUUIDDict = null;
        }
        // A fresh snapshot is fetched each time the mode opens. The group flags are not reset, so
        // groups checked earlier are selected again.
        _allResovleUUIDDict = GameDataMgr.HERO_DATA_MGR.GetUUIDListByPhase();

        updateSelectResolveDict();

        updateResovleLayer();
    }

    void cleanResolveTempData()
    {
        // Only the contents are cleared; the dictionaries and the gray, green and blue flags stay.
        if (_allResovleUUIDDict != null)
        {
            _allResovleUUIDDict.Clear();
        }

        if (_selectResolveDict != null)
        {
            _selectResolveDict.Clear();
        }
    }

    void onCloseAllResolve(GameObject sender)
    {
        cleanResolveTempData();

        _isAllResolveBtnDown = false;

        updateResovleLayer();
    }

    void onConfirmAllResolve(GameObject sender)
    {
        string allResolveStr = string.Empty;
        int allResolveCnt = 0;
        // Joins each group's UUIDs with commas and adds a comma after every group except group 3.
        // For example, group 0 with a,b and group 2 with c gives "a,b,c,".
        for (int i = 0; i < 4; i++)
        {
            if (_selectResolveDict.Keys.Contains(i))
            {
                string _phase_str = string.Join(",", _selectResolveDict[i].ToArray());
                allResolveStr += _phase_str + (i != 3 ? "," : string.Empty);
                allResolveCnt += _selectResolveDict[i].Count;
            }
        }

        string _cnf = GameText.GetStr("hero_message_3");

        //回调事件
        EventManager.DelegateType.MessageDialogCallback _cb = () =>
        {
            Dictionary<string, string> req = new Dictionary<string, string>();
            req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            req.Add("id", allResolveStr);
            HttpHelper.GetMgr().SendRequest(req, "/hero/heroresolve", ResolveEventCall, MaskWindow.UI_MASK_MODE.NO_MASK);
            Debug.LogError("Resolves = " + allResolveStr);

            _isAllResolveBtnDown = false;
            updateResovleLayer();
            cleanResolveTempData();
        };
        // 是否需要分解
        UtilTools.MessageDialog(GameText.Format("hero_message_5", allResolveCnt), "FFFFFF", "Center", _cb, null, false, string.Empty, _cnf);
    }

    void ResolveEventCall(LitJson.JsonData jsonData)
    {
        if (HttpUtil.IsBackSucc(jsonData))
        {
            // The reply's kill field is a comma-separated list of removed UUIDs; UUIDs with no
            // matching hero are skipped, and UpdateWin then redraws the whole panel.
            string backAllUUIDStr = jsonData["data"]["kill"].ToString();
            string[] killHeroUUIDs = backAllUUIDStr.Split(new char[] { ',' });
            foreach (string uuid in killHeroUUIDs)
            {
                HeroCell _hc = GameDataMgr.HERO_DATA_MGR.GetHeroCellByUUID(uuid);

                if (_hc != null)
                {
                    GameDataMgr.HERO_DATA_MGR.RemoveHero(_hc);
                }
            }
            UpdateWin();
        }
    }

    void onClickHeroSelectResolveCall(GameObject sender)
    {
        UIToggle tab = sender.GetComponent<UIToggle>();

        // Text holds the hero UUID and Tag its raw phase, both set in UpdateHeroCell; the phase is
        // converted so it matches the group keys.
        string tempStr = ComponentData.Get(sender).Text;
        int tempPhase = UtilTools.GetPhaseType(ComponentData.Get(sender).Tag);

        if (!string.IsNullOrEmpty(tempStr))
        {
            // Checking adds the UUID to its group, creating the group if needed; unchecking
            // removes it and deletes the group once it is empty.
            if (tab.value)
            {
                if (!_selectResolveDict.Keys.Contains(tempPhase))
                {
                    _selectResolveDict[tempPhase] = new List<string>();
                }
                _selectResolveDict[tempPhase].Add(tempStr);
            }
            else
            {
                if (_selectResolveDict.Keys.Contains(tempPhase))
                {
                    _selectResolveDict[tempPhase].Remove(tempStr);
                    if (_selectResolveDict[tempPhase].Count == 0)
                    {
                        _selectResolveDict.Remove(tempPhase);
                    }
                }
                else
                {
                    Debug.LogError("onClickHeroSelectResolveCall Remove Wrong UUID:" + tempStr + "(" + tempPhase + ")");
                }
            }
        }
    }

    void UpdateHeroCell(GameObject go, int index)
    {
        // Cells are reused by the grid, so each starts as a filled cell and is changed below as
        // needed.
        GameObject _empty = go.transform.Find("empty").gameObject;
        GameObject _non_empty = go.transform.Find("non_empty").gameObject;

        _empty.SetActive(false);
        _non_empty.SetActive(true);

        UIToggle _select = go.transform.Find("non_empty/select").GetComponent<UIToggle>();
        UILabel _lv = go.transform.Find("non_empty/Lv/lv").GetComponent<UILabel>();
        UILabel _fight = go.transform.Find("non_empty/Fight/fight").GetComponent<UILabel>();
        GameObject _upgrade = go.transform.Find("non_empty/upgrade").gameObject;
        _upgrade.SetActive(false);

        UISprite _type = go.transform.Find("non_empty/type").GetComponent<UISprite>();
        UISprite _panel = go.transform.Find("non_empty/panel").GetComponent<UISprite>();
        UISprite _icon = go.transform.Find("non_empty/icon").GetComponent<UISprite>();
        GameObject _light = go.transform.Find<GameObject>("non_empty/light");
        // Value 1 marks the cell as clickable; locked slots set it to 0, and OnClickHeroCell
        // ignores those cells.
        ComponentData.Get(go).Value = 1;

        effect.EffectObject effObj = heroEffDic.ContainsKey(index) ? heroEffDic[index] : null;
        if (effObj != null)
        {
            NGUITools.Destroy(effObj.EffectGameObj);
            heroEffDic[index] = null;
        }
        // 英雄数据
        HeroCell _cellData = null;

        //英雄编队
        if (index < 12)
        {
            _select.gameObject.SetActive(false);

            if (index < _currentFormCnt)
            {
                _cellData = _allHeroDatas[index];

                // The upgrade button appears only when the hero's level is below the player's
                // level; Tag keeps the slot index for OnClickUpgradeCall.
                if (_cellData != null && _cellData.Lv < GameDataMgr.PLAYER_DATA.Level)
                {
                    _upgrade.SetActive(true);
                    ComponentData.Get(_upgrade).Tag = index;
                    UIEventListener.Get(_upgrade).onClick = OnClickUpgradeCall;
                }

            }
            else
            {
                UILabel _empty_label = go.transform.Find("empty/label").GetComponent<UILabel>();
                GameObject _empty_icon = go.transform.Find("empty/icon").gameObject;

                _empty.SetActive(true);
                _non_empty.SetActive(false);


                // A slot is locked while the player's level is below that slot's entry in
                // TEAM_LV_LIMIT; unlocked empty slots show neither label nor icon.
                if (GameDataMgr.PLAYER_DATA.Level < HeroDataMgr.TEAM_LV_LIMIT[index])
                {
                    _empty_label.text = string.Format(GameText.GetStr("dog_level"), HeroDataMgr.TEAM_LV_LIMIT[index]);
                    _empty_label.gameObject.SetActive(true);
                    _empty_icon.SetActive(true);
                    ComponentData.Get(go).Value = 0;
                }
                else
                {
                    _empty_label.gameObject.SetActive(false);
                    _empty_icon.SetActive(false);
                }

                return;
            }
        }
        else//英雄栏显示
        {
            // Maps the grid index to the list index past the team entries. For example, with a
            // team of 5, grid cell 12 maps to list index 5.
            index -= 12 - _currentFormCnt;

            // The per-hero checkbox is visible only in batch-resolve mode.
            _select.gameObject.SetActive(_isAllResolveBtnDown);
            ComponentData.Get(_select.gameObject).Text = _allHeroDatas[index].uuid;
            ComponentData.Get(_select.gameObject).Tag = _allHeroDatas[index].phase;
            UIEventListener.Get(_select.gameObject).onClick = onClickHeroSelectResolveCall;

            if (_allHeroDatas[index] == null)
            {
                return;
            }
            _select.value = false;
            int _phase = UtilTools.GetPhaseType(_allHeroDatas[index].phase);
            // The checkbox shows whether this hero's UUID is in the selection for its phase group.
            if (_selectResolveDict.Keys.Contains(_phase))
            {
                _select.value = _selectResolveDict[_phase].Contains(_allHeroDatas[index].uuid);
            }
            else
            {
                _select.value = false;
            }

        }
        HeroCell hCell = _allHeroDatas[index];
        if (hCell != null)
        {
            // The light shows for heroes whose phase group is at or above HeroEffLimit.
            _light.SetActive(UtilTools.GetPhaseType(hCell.phase) >= HeroCell.HeroEffLimit);
            _lv.text = string.Format(GameText.GetStr("dog_level"), hCell.Lv.ToString());
            // The fight value is prefixed with a color chosen from the hero's intimacy.
            _fight.text = hCell.GetIntimactyColor() + UtilTools.GetShortStringNumber(hCell.GetHeroFight());
            _type.spriteName = UtilTools.GetPropIconStr(hCell.Config.hero_prop);
            int _phase = UtilTools.GetPhaseType(hCell.phase);
            _panel.spriteName = "hero_icon_bg_" + (_phase == 4 ? 3 : _phase);
            _icon.spriteName = hCell.Config.avatar;
        }
    }
    void OnClickUpgradeCall(GameObject sender)
    {
        if (sender == null)
        {
            return;
        }
        // Tag holds the formation slot index set in UpdateHeroCell.
        int index = ComponentData.Get(sender).Tag;

        if (index < _currentFormCnt)
        {
            HeroCell heroCell = _allHeroDatas[index];
            if (heroCell != null)
            {
                int oldFight = heroCell.GetHeroFight();
                heroCell.LevelUp(() =>
                {
                    GameDataMgr.HERO_DATA_MGR.SaveData();
                    UtilTools.UpdatePlayerInfo();
                    UIManager.GetControler<MainTopWinController>().UpdateWin();

                    // The button sits at non_empty/upgrade, so its grandparent is the cell root to
                    // redraw.
                    UpdateHeroCell(sender.transform.parent.parent.gameObject, index);

                    int newFight = heroCell.GetHeroFight();
                    // Shows the fight gain; for example 1200 before and 1350 after shows 150.
                    UtilTools.ShowLevelLabel(sender, (newFight - oldFight).ToString(), "[69ff1f]+1   +");

                    UpdatePropInfo();
                });
            }
        }
    }

    public void ScrollToOffHero()
    {
        // Used when an unlocked empty slot, or a cell with no hero data, is clicked.
        _cellMgr.ScrollCellToIndex(4, 3, 1000);
    }

    void OnClickHeroCell(GameObject sender)
    {
        // Locked slots carry Value 0 and do nothing when clicked.
        if (sender == null || ComponentData.Get(sender).Value == 0)
        {
            return;
        }
        int index = ComponentData.Get(sender).Tag;


        // A filled slot opens the detail window in formation mode; an empty slot only scrolls to
        // the spare heroes, if there are any.
        if (index < 12)
        {
            if (index < _currentFormCnt)
            {
                UIManager.GetControler<HeroDetailWinController>().IsFormation = true;
            }
            else
            {
                if (_allHeroDatas.Count - _currentFormCnt > 0)
                {
                    ScrollToOffHero();
                }
                return;
            }
        }
        else
        {
            // Same grid-to-list mapping as in UpdateHeroCell.
            index -= 12 - _currentFormCnt;
            UIManager.GetControler<HeroDetailWinController>().IsFormation = false;
        }

        HeroCell heroCell = _allHeroDatas[index];

        if (heroCell != null)
        {
            UIManager.GetControler<HeroDetailWinController>().SelectHero = heroCell;
            UIManager.CreateWin("HeroDetailWin");
        }
        else
        {
            _cellMgr.ScrollCellToIndex(4, 3, 1000);
        }
    }

    private static int CompareHeroList(HeroCell x, HeroCell xs)
    {
        int cxCnt = GameDataMgr.HERO_DATA_MGR.GetHeroCount(x);
        int cxsCnt = GameDataMgr.HERO_DATA_MGR.GetHeroCount(xs);

        // The result is negated, so heroes sort by level descending, then phase descending, then
        // GetHeroCount descending. For example, at equal levels phases 4 and 3 return -1000, so
        // the phase-4 hero comes first.
        int weigh = cxCnt.CompareTo(cxsCnt) * 100 + x.Lv.CompareTo(xs.Lv) * 10000+ x.phase.CompareTo(xs.phase)*1000;

        return -weigh;
    }

    List<HeroCell> GetDataList()
    {
        List<HeroCell> heroCells = new List<HeroCell>(GameDataMgr.HERO_DATA_MGR.AllHeros);

        heroCells.Sort(CompareHeroList);


        // Team members come first in team order, and _currentFormCnt is set here, before the
        // layout uses it; heroes not in the team at HeroTeamIndex are then appended in sorted
        // order.
        List<HeroCell> team = new List<HeroCell>(GameDataMgr.HERO_DATA_MGR.GetCurrentTeam());
        _currentFormCnt = team.Count;

        for (int i = 0; i < heroCells.Count; i++)
        {
            if (!heroCells[i].InFormation(GameDataMgr.HERO_DATA_MGR.HeroTeamIndex))
            {
                team.Add(heroCells[i]);
            }
        }

        return team;
    }
}
