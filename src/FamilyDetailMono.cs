/*
 * Renders the family detail window from GameDataMgr.FAMILY_DATA. The header shows icon, name,
 * member count, notice, total charm and the player's position, and a scrolling list holds one cell
 * per member. FAMILY_INFO_UPDATE redraws the header, and FAMILY_MEMBERLIST_UPDATE redraws both
 * header and list; both are registered in ReplaceAwake and removed in OnDestroy. _currData is
 * taken in Start, which also draws the header and list once. Clicking a member opens that member's
 * window and closes this one.
 */
using UnityEngine;
using MyExtensionMethod;
using System;
using System.Linq;
using Utils;

public class FamilyDetailMono : BaseMono
{
    FamilyDetailController _ctrl;
    GameObject _closeBtn;
    UISprite _familyIcon;
    UILabel _familyNameLb;
    UILabel _familyNumLb;
    UILabel _familyNoticeLb;
    UILabel _familyTotalCharmLb;

    GameObject _settingBtn;
    GameObject _exitBtn;

    /// <summary>
    /// Set in Start to FAMILY_DATA and read by UpdateWin, UpdateList and OnShowItem.
    /// </summary>
    FamilyData _currData;
    UIScrollView _scrollVew;
    UIGridCellMgr _cellMgr;
    UILabel _weekContributeLb;
    UILabel _limitLb;
    UILabel _needCharmLb;
    UILabel _positionLb;

    protected override void ReplaceAwake()
    {
        _ctrl = UI.Controller.UIManager.GetControler<FamilyDetailController>();
        _closeBtn = FindGameObject("Container/closeBtn");
        string path = "Container/head/";
        _familyIcon = this.FindComponent<UISprite>(path + "icon");
        _familyNameLb = this.FindComponent<UILabel>(path+"name");
        _familyNumLb = this.FindComponent<UILabel>(path + "memberNum");
        _familyNoticeLb = this.FindComponent<UILabel>(path + "notice");
        _familyTotalCharmLb = this.FindComponent<UILabel>(path + "totalCharm");
        _settingBtn = FindGameObject(path + "settingBtn");
        _exitBtn = FindGameObject(path + "exitBtn");
        _weekContributeLb = this.FindComponent<UILabel>(path + "other/contribute");
        _limitLb = this.FindComponent<UILabel>(path + "other/limit");
        _needCharmLb = this.FindComponent<UILabel>(path + "other/needCharm");
        _positionLb = this.FindComponent<UILabel>(path + "other/postionValue");

        _scrollVew = this.FindComponent<UIScrollView>("Container/ScrollView");
        _cellMgr = this.FindComponent<UIGridCellMgr>("Container/ScrollView/Grid");
        _cellMgr.onShowItem = OnShowItem;

        EventManager.EventSystem.RegisterEvent(EventManager.EventID.FAMILY_INFO_UPDATE, OnFamilyInfoHandler);
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE, OnFamilyMemberListHandler);
    }

    void OnFamilyInfoHandler(EventManager.EventMultiArgs args)
    {
        UpdateWin();
    }

    void OnFamilyMemberListHandler(EventManager.EventMultiArgs args)
    {

        UpdateWin();
        UpdateList();
    }

    void Start()
    {
        _ctrl.SetScrollViewRenderQueue(_scrollVew.gameObject);
        UIEventListener.Get(_closeBtn).onClick = _ctrl.ToBack;
        UIEventListener.Get(_settingBtn).onClick =_ctrl.ToSetting;
        UIEventListener.Get(_exitBtn).onClick = _ctrl.ToExit;
        _currData = GameDataMgr.FAMILY_DATA;
        UpdateWin();
        UpdateList();
    }

    void OnDestroy()
    {
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.FAMILY_INFO_UPDATE, OnFamilyInfoHandler);
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE, OnFamilyMemberListHandler);
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    public void UpdateWin()
    {
        _familyIcon.spriteName = _currData.Icon.ToString();
        _familyNameLb.text = _currData.FamilyName;
        // Shown as count over limit; for example, 12 members with a limit of 30 gives "12/30".
        _familyNumLb.text = _currData.MemberList.Count + "/" + _currData.MemberLimit;
        _familyNoticeLb.text = _currData.Notice;
        _familyTotalCharmLb.text = _currData.TotalCharm.ToString();

        _weekContributeLb.text = GameText.Format("family_detail2",_currData.WeekContribute);
        // LimitType is 1-based like the create form's limitIndex, so 1 reads family_create_limit0
        // and 2 reads family_create_limit1. The charm requirement line shows only for type 2,
        // matching the form, where only type 2 enables charm.
        _limitLb.text = GameText.Format("family_detail4", GameText.GetStr("family_create_limit" + (_currData.LimitType - 1)));
        _needCharmLb.gameObject.SetActive(_currData.LimitType==2);

        if (_currData.LimitType == 2)
        {
            _needCharmLb.text = GameText.Format("family_detail3", _currData.NeedCharm);
        }
        _positionLb.text = _currData.FamilyPosition;
        // Only elders and leaders see the settings button that opens the edit form.
        _settingBtn.SetActive(_currData.IsElder() || _currData.IsLeader());
    }

   public void UpdateList()
   {
        // The cell count equals the member count. OnShowItem still returns early for any index
        // past the end of the list.
        ResetList(_cellMgr, _scrollVew, _currData.MemberList.Count);
    }

    void OnShowItem(GameObject cellBox, int index, GameObject cell)
    {
        if (index >= _currData.MemberList.Count)
        {
            return;
        }

        FamilyMember fd = _currData.MemberList[index];
        Transform tf = cell.transform;
        UISprite rankSp = tf.Find<UISprite>("rank");
        UILabel rankLd = tf.Find<UILabel>("rank/Label");

        UISprite headSp = tf.Find<UISprite>("head");
        UILabel nameLb = tf.Find<UILabel>("playerName");

        UILabel levelLb = tf.Find<UILabel>("lv");
        UILabel jobLb = tf.Find<UILabel>("job");
        UILabel contributeLb = tf.Find<UILabel>("contribute");
        UILabel charmLb = tf.Find<UILabel>("charm");

        // Ranks 1 to 3 get their own sprites, family_player_rank_0 to family_player_rank_2. Rank 4
        // and above share family_player_rank_3, while the label shows the actual rank number.
        rankSp.spriteName = fd.Rank<=3 ? "family_player_rank_" + (fd.Rank-1) : "family_player_rank_3";
        rankLd.text = fd.Rank.ToString();

        nameLb.text = fd.Name;
        levelLb.text = GameText.Format("family_detail6", fd.Lv);
        // The job text key is family_job followed by the member's Job value.
        jobLb.text = GameText.GetStr("family_job" + fd.Job);
        contributeLb.text = GameText.Format("family_detail7", fd.Contribute);
        charmLb.text = fd.Charm.ToString();
        headSp.spriteName = fd.Face;
        // The cell stores the member's player id rather than the list index, and ToOpenMemberWin
        // reads it back to choose which member to open.
        ComponentData.Get(cell).Id = fd.playerId;
        UIEventListener.Get(cell).onClick = ToOpenMemberWin;
    }

    /// <summary>
    /// 删除界面预设
    /// </summary>
    public void DestoryCallBack()
    {
    }

    void ToOpenMemberWin(GameObject go)
    {
        int pId = ComponentData.Get(go).Id;
        FamilyMemberController.OpenByPlayerId(pId);
        _ctrl.ToBack(null);
    }

}
