/*
 * Fills the formation viewing window from the JSON that FormationLookController sends through the
 * SET_FORMATION_DATA event. On wake it caches the header widgets and the grid and registers the
 * event handler, and Start wires the close button and the scroll render queue. The handler writes
 * the header from the info, player and guild blocks. It then turns each entry of player.zl into a
 * FormationLookInfo, sorts them and rebuilds the grid, whose OnShowItem paints one hero per cell.
 * DestoryCallBack removes the handler and empties the list.
 */
using LitJson;
using MyExtensionMethod;
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;

//FormationLookMono
public class FormationLookMono : BaseMono
{
    private FormationLookController _ctrl;
    private GameObject _closeBtn;
    private UISprite _familyIcon;
    private UILabel _familyNameLb;
    private UILabel _familyJobLb;
    private UISprite _playerIcon;
    private UILabel _playerNameLb;
    private UILabel _playerLvLb;
    private UILabel _playerFightingLb;
    private UILabel _playerCharmLb;
    private UIScrollView _scrollView;
    private UIGridCellMgr _cellMgr;
    private List<FormationLookInfo> _list = new List<FormationLookInfo>();
    protected override void ReplaceAwake()
    {
        _ctrl = UI.Controller.UIManager.GetControler<FormationLookController>();
        _closeBtn = FindGameObject("Container/closeBtn");
        _playerIcon = FindComponent<UISprite>("Container/msgBg/icon");
        _familyIcon = FindComponent<UISprite>("Container/msgBg/familyIcon");
        _familyNameLb = FindComponent<UILabel>("Container/msgBg/familyIcon/name");
        _familyJobLb = FindComponent<UILabel>("Container/msgBg/familyIcon/job");
        _playerNameLb = FindComponent<UILabel>("Container/msgBg/name");
        _playerLvLb = FindComponent<UILabel>("Container/msgBg/lv");
        _playerFightingLb = FindComponent<UILabel>("Container/msgBg/fighting");
        _playerCharmLb = FindComponent<UILabel>("Container/msgBg/charm");
        _scrollView = FindComponent<UIScrollView>("Container/ScrollView");

        _cellMgr = FindComponent<UIGridCellMgr>("Container/ScrollView/grid");
        _cellMgr.onShowItem = OnShowItem;

        _ctrl.RegisterUIEvent(EventManager.UIEventID.SET_FORMATION_DATA, OnSetFormationDataHandler);
    }
    private void OnSetFormationDataHandler(EventManager.EventMultiArgs args)
    {
        if (args != null)
        {
            JsonData value = args.GetArg<JsonData>("data");
            UpdateShowMsg(value);

            // Without a player block the grid is left untouched. With a player block but no zl
            // key, the old list is kept and only the grid is redrawn.
            if (value.Keys.Contains("player") == true)
            {
                if (value["player"].Keys.Contains("zl") == true)
                {
                    JsonData zlData = value["player"]["zl"];
                    _list.Clear();
                    for (int i = 0; i < zlData.Count; i++)
                    {
                        _list.Add(new FormationLookInfo(zlData[i]));
                    }

                    // OnSort returns -1 when a.pos is larger, so entries end up in descending pos
                    // order: pos values 1, 3, 2 become 3, 2, 1.
                    _list.Sort(OnSort);
                }

                UpdateList();
            }
        }
    }

    private int OnSort(FormationLookInfo a, FormationLookInfo b)
    {
        if (a.pos > b.pos)
        {
            return -1;
        }
        return 1;
    }

    /// <summary>
    /// The close button is wired here rather than in ReplaceAwake, and it routes to the GameObject
    /// overload of GoBack.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(_closeBtn).onClick = _ctrl.GoBack;
        _ctrl.SetScrollViewRenderQueue(_scrollView.gameObject);
    }

    public void DestoryCallBack()
    {
        // Removes the handler registered in ReplaceAwake, pairing the two over the window's
        // lifetime.
        _ctrl.UnRegisterUIEvent(EventManager.UIEventID.SET_FORMATION_DATA, OnSetFormationDataHandler);
        _list.Clear();
    }

    private void UpdateShowMsg(JsonData value)
    {
        if (value == null) { return; }
        // Each block is optional. A missing key becomes null, and that section of the header keeps
        // its previous text.
        JsonData info = value.Keys.Contains("info") == false ? null : value["info"];
        JsonData player = value.Keys.Contains("player") == false ? null : value["player"];
        JsonData guild = value.Keys.Contains("guild") == false ? null : value["guild"];

        if (info != null)
        {
            string icon = HttpUtil.GetString(info, "head");
            string nmae = HttpUtil.GetString(info, "nickname");
            int lv = HttpUtil.GetInt(info, "lv");

            _playerIcon.spriteName = icon;
            _playerNameLb.text = nmae;
            _playerLvLb.text = GameText.Format("formation_player_lv", lv);
        }

        if (player != null)
        {
            int glamour = HttpUtil.GetInt(player, "glamour"); 
            int hp = HttpUtil.GetInt(player, "hp"); 

            _playerCharmLb.text = UtilTools.GetShortStringNumber(glamour);
            _playerFightingLb.text = UtilTools.GetShortStringNumber(hp);
        }

        if (guild != null)
        { 
            string name = HttpUtil.GetString(guild, "name");
            string face = HttpUtil.GetString(guild, "face");
            string job = HttpUtil.GetString(guild, "job");

            _familyNameLb.text = name;
            _familyIcon.spriteName = face;
            _familyJobLb.text = job;
        }
    }
    private void UpdateList()
    {
        // The cell count comes from _list, which OnShowItem then indexes directly.
        ResetList(_cellMgr, _scrollView, _list.Count, true);
    }
    private void OnShowItem(GameObject cellbox, int index, GameObject cell)
    {
        Transform transform = cell.transform;

        UISprite skill_icon = transform.Find<UISprite>("icon");
        UILabel lvLb = transform.Find<UILabel>("Lv/lv");
        UILabel fightingLb = transform.Find<UILabel>("Fight/fight");
        UISprite tpyeSpr = transform.Find<UISprite>("type");
        UISprite bgSpr = transform.Find<UISprite>("panel");

        FormationLookInfo item = _list[index];
        int passType = UtilTools.GetPhaseType((int)item.phas);
        // The background follows the phase type, with type 4 sharing type 3's background: type 2
        // gives hero_icon_bg_2, and type 4 gives hero_icon_bg_3.
        bgSpr.spriteName = "hero_icon_bg_" + (passType == 4 ? 3 : passType);
        lvLb.text = string.Format(GameText.GetStr("dog_level"), item.lv);    
        ObjectDataConfigItem winItem;
        winItem = ConfigDataMgr.getInstance().ObjectDataCfg.GetDataByKey(item.dicid);
        // When dicid has no config entry, the type and avatar sprites keep whatever the reused
        // cell showed before.
        if (winItem != null)
        {
            tpyeSpr.spriteName = UtilTools.GetPropIconStr(winItem.hero_prop);
            skill_icon.spriteName = winItem.avatar;
        }
        // The fighting value is always hidden in this view.
        fightingLb.gameObject.SetActive(false);
    }
}

/// <summary>
/// One hero slot parsed from a zl entry. Its pos comes from the entry's own zl field and decides
/// the sort order.
/// </summary>
public class FormationLookInfo
{
    public int uuid;
    public int dicid;
    public uint lv;
    public uint phas;
    public float intimacy;//亲密度
    public int pos;

    public FormationLookInfo(JsonData value = null)
    {
        // A null value leaves every field at zero, giving an empty entry.
        if (value == null) { return; }

        uuid = HttpUtil.GetInt(value, "uuid");
        dicid = HttpUtil.GetInt(value, "dicid");
        lv = HttpUtil.GetUint(value, "lv");
        phas = HttpUtil.GetUint(value, "phas");
        intimacy = HttpUtil.GetFloat(value, "intimacy");
        pos = HttpUtil.GetInt(value, "zl");
    }
} 
