/*
 * Fills the family member window from the playerinfo JSON: player and family labels, plus a
 * scrolled grid of formation entries sorted by pos, highest first. Finding the parts and
 * registering events happen in ReplaceAwake, click binding happens in Start, and unregistering
 * happens in OnDestroy. _memberJob holds the viewed member's job. SetManagerBtn combines it with
 * the local player's role from FAMILY_DATA to choose which buttons are visible. Click handlers
 * check the same rules again before calling the controller's requests. FAMILY_JOB_CHANGE events
 * and controller UpdateJob calls keep the job label in step after a change.
 */
using System.Collections.Generic;
using FamilySystem;
using MyExtensionMethod;
using UI.Controller;
using UnityEngine;

public class FamilyMemberMono : BaseMono
{
    /// <summary>
    /// Job codes, compared with MyJob and with the codes the controller sends. A higher value means
    /// a higher rank.
    /// </summary>
    private const int leader = 1002;
    private const int older = 1001;
    private const int normal = 1000;

    private FamilyMemberController _ctrl;
    private GameObject _closeBtn;
    private UISprite _familyIcon;
    private UILabel _familyNameLb;

    private UISprite _playerIcon;
    private UILabel _playerNameLb;
    private UILabel _playerLvLb;
    private UILabel _playerFightingLb;
    private UILabel _playerCharmLb;
    private UIScrollView _scrollView;
    private UIGridCellMgr _cellMgr;

	private UILabel _familyJobLb;

	private GameObject _upBtn;
	private GameObject _downBtn;
	private GameObject _tiBtn;

	/// <summary>
	/// The viewed member's job code. It is read from shared family data in UpdateShowMsg and
	/// replaced by job change updates.
	/// </summary>
	private int _memberJob;
	private UIGrid _btnGrid;

	private GameObject _familyBtn;

	private GameObject _turnBtn;

	/// <summary>
	/// Formation entries for the grid. OnShowItem indexes it directly, so its order is the display
	/// order.
	/// </summary>
	private List<FormationLookInfo> _list = new List<FormationLookInfo>();

    protected override void ReplaceAwake()
    {
        _ctrl = UIManager.GetControler<FamilyMemberController>();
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
		// Paired with UnRegisterUIEvent in OnDestroy.
		_ctrl.RegisterUIEvent(EventManager.UIEventID.SET_FORMATION_DATA, OnSetFormationDataHandler);
		_btnGrid = FindComponent<UIGrid>("Container/btnGrid");

		_familyBtn = FindGameObject("Container/familyBtn");

		_upBtn = FindGameObject("Container/btnGrid/upBtn");
		_downBtn = FindGameObject("Container/btnGrid/downBtn");
		_tiBtn = FindGameObject("Container/btnGrid/tiBtn");

		_turnBtn = FindGameObject("Container/btnGrid/turnBtn");

		EventManager.EventSystem.RegisterEvent(EventManager.EventID.FAMILY_JOB_CHANGE, OnJobChangeHandler);
    }

    void OnDestroy()
    {
		EventManager.EventSystem.RemoveEvent(EventManager.EventID.FAMILY_JOB_CHANGE, OnJobChangeHandler);
		_ctrl.UnRegisterUIEvent(EventManager.UIEventID.SET_FORMATION_DATA, OnSetFormationDataHandler);
    }

	void OnSetFormationDataHandler(EventManager.EventMultiArgs args)
	{
		if(args != null)
		{
			LitJson.JsonData data = args.GetArg<LitJson.JsonData>("data");
			// The labels and buttons are updated before the list, because they do not depend on
			// "zl".
			UpdateShowMsg(data);
			if(data.Keys.Contains("player"))
			{
				if(data["player"].Keys.Contains("zl"))
				{
					LitJson.JsonData zlData = data["player"]["zl"];
					// The list is cleared only when "zl" is present. Without it, the grid is
					// redrawn from the existing _list.
					_list.Clear();
					for (int i = 0; i < zlData.Count; i++) 
					{
						_list.Add(new FormationLookInfo(zlData[i]));
					}
					_list.Sort(OnSort);
				}
				UpdateList();
			}
		}
	}

	public void UpdateJob(int playerId, int job)
	{
		// Updates for any other player are ignored. Unlike OnJobChangeHandler, this also refreshes
		// the buttons.
		if(playerId == _ctrl.CurrentPlayerId)
		{
			_memberJob = job;
			// The label text key is built from the code, for example "family_job1001".
			_familyJobLb.text = GameText.GetStr("family_job" + _memberJob);
			SetManagerBtn();
		}
	}

	int OnSort(FormationLookInfo a, FormationLookInfo b)
	{
		// Higher pos sorts first. Equal pos returns 1, so ties keep no fixed order.
		if(a.pos > b.pos)
		{
			return -1;
		}
		return 1;
	}

    private void Start()
    {
        // Clicks are bound here, after ReplaceAwake has found every button.
        UIEventListener.Get(_closeBtn).onClick = _ctrl.GoBack;
		UIEventListener.Get(_upBtn).onClick = OnUpJob;
		UIEventListener.Get(_downBtn).onClick = OnDownJob;
		UIEventListener.Get(_tiBtn).onClick = OnTiMember;
		UIEventListener.Get(_familyBtn).onClick = OnToOpenDetailMono;
		UIEventListener.Get(_turnBtn).onClick = OnTurnOperation;
		_ctrl.SetScrollViewRenderQueue(_scrollView.gameObject);
    }

    public void UpdateWin()
    {
        
    }

    public void DestoryCallBack()
    {
        // Called from the controller's UIDestroyCallback.
        _list.Clear();
    }

	void UpdateShowMsg(LitJson.JsonData value)
	{
		if(value == null)
		{
			return;
		}
		LitJson.JsonData info = value.Keys.Contains("info") ? value["info"] : null;
		LitJson.JsonData player = value.Keys.Contains("player") ? value["player"] : null;
		LitJson.JsonData guild = value.Keys.Contains("guild") ? value["guild"] : null;

		if(info != null)
		{
			string icon = HttpUtil.GetString(info, "head");
			string name = HttpUtil.GetString(info, "nickname");
			int lv = HttpUtil.GetInt(info, "lv");
			_playerIcon.spriteName = icon;
			_playerNameLb.text = name;
			_playerLvLb.text = GameText.Format("formation_player_lv", lv);
		}

		if(player != null)
		{
			int glamour = HttpUtil.GetInt(player, "glamour");
			int hp = HttpUtil.GetInt(player, "hp");
			_playerCharmLb.text = UtilTools.GetShortStringNumber(glamour);
			_playerFightingLb.text = UtilTools.GetShortStringNumber(hp);
			// When viewing yourself, charm and fighting come from local player data instead of the
			// server reply.
			if(_ctrl.CurrentPlayerId == GameDataMgr.PLAYER_DATA.Pid)
			{
				_playerCharmLb.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.CurrentCharm);
				_playerFightingLb.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.PlayerFightVal);
			}
		}
		if(guild != null)
		{
			string name = HttpUtil.GetString(guild, "name");
			string face = HttpUtil.GetString(guild, "face");
			string job = HttpUtil.GetString(guild, "job");
			_familyNameLb.text = name;
			_familyIcon.spriteName = face;
			// The label shows the server's job text, but _memberJob is read from local family data
			// for the current player id.
			_familyJobLb.text = job;

			_memberJob = GameDataMgr.FAMILY_DATA.GetJobByPlayerID(_ctrl.CurrentPlayerId);
		}
		// Runs even if "guild" is missing, using the previous _memberJob.
		SetManagerBtn();
	}

	void OnToOpenDetailMono(GameObject go)
	{
		UIManager.CreateWin("FamilyDetailWin");
		// Closes this window by its literal name, not by the controller's sName.
		UIManager.DestroyWin("FamilyMemberWin");
	}

	void SetManagerBtn()
	{
		// The turn button shows only when the local player is leader and the viewed member is an
		// elder.
		_turnBtn.SetActive(GameDataMgr.FAMILY_DATA.IsLeader() && _memberJob == older);
		// A leader can't be managed by anyone, so every management button is hidden.
		if(_memberJob == leader)
		{
			_tiBtn.SetActive(false);
			_upBtn.SetActive(false);
			_downBtn.SetActive(false);
		}
		else if(_memberJob == older)
		{
			if(GameDataMgr.FAMILY_DATA.IsLeader())
			{
				_downBtn.SetActive(true);
				_tiBtn.SetActive(true);
				_upBtn.SetActive(false);
			}
			else
			{
				_downBtn.SetActive(false);
				_tiBtn.SetActive(false);
				_upBtn.SetActive(false);
			}
		}
		else
		{
			// Example: a leader viewing a normal member sees up and kick, and an elder viewing the
			// same member sees only kick.
			if(GameDataMgr.FAMILY_DATA.IsLeader())
			{
				_upBtn.SetActive(true);
				_tiBtn.SetActive(true);
				_downBtn.SetActive(false);
			}
			else if(GameDataMgr.FAMILY_DATA.IsElder())
			{
				_tiBtn.SetActive(true);
				_upBtn.SetActive(false);
				_downBtn.SetActive(false);
			}
			else
			{
				_tiBtn.SetActive(false);
				_upBtn.SetActive(false);
				_downBtn.SetActive(false);
			}
		}
		// Repositions the grid so that hidden buttons leave no gaps.
		_btnGrid.Reposition();
	}

    void UpdateList()
    {
        // Rebuilds the cells for _list.Count entries, and OnShowItem fills each one.
        ResetList(_cellMgr,_scrollView,_list.Count,true);
    }

    void OnShowItem(GameObject cellbox, int index, GameObject cell)
    {
        Transform t = cell.transform;
        var avatarSprite = t.Find<UISprite>("icon");
        var levelText = t.Find<UILabel>("Lv/lv");
        var fightText = t.Find<UILabel>("Fight/fight");
        var typeSprite = t.Find<UISprite>("type");
        var panelSprite = t.Find<UISprite>("panel");

        FormationLookInfo data = _list[index];
        int phaseType = UtilTools.GetPhaseType((int) data.phas);
        // Phase type 4 reuses background 3, so phase 2 gives "hero_icon_bg_2" and phase 4 gives
        // "hero_icon_bg_3".
        panelSprite.spriteName = "hero_icon_bg_" + (phaseType == 4 ? 3 : phaseType);
        levelText.text = string.Format(GameText.GetStr("dog_level"), data.lv);

        ObjectDataConfigItem objectDataCfg =
            Utils.Singleton<ConfigDataMgr>.getInstance().ObjectDataCfg.GetDataByKey(data.dicid);
        // With no config entry for dicid, the type and avatar sprites are left as they were.
        if (objectDataCfg != null)
        {
            typeSprite.spriteName = UtilTools.GetPropIconStr(objectDataCfg.hero_prop);
            avatarSprite.spriteName = objectDataCfg.avatar;
        }
        fightText.gameObject.SetActive(false);
    }

	void OnUpJob(GameObject go)
	{
		// Only a leader can promote, and only a normal member. A leader viewing an elder gets
		// error3, and a leader viewing a leader gets no message.
		if(GameDataMgr.FAMILY_DATA.IsLeader() && _memberJob == normal)
		{
			_ctrl.UpJob();
		}
		else if(!GameDataMgr.FAMILY_DATA.IsLeader())
		{
			UtilTools.ShowMessage(GameText.GetStr("family_member_error2"), "[24fcff]");
		}
		else
		{
			if(_memberJob == older)
			{
				UtilTools.ShowMessage(GameText.GetStr("family_member_error3"), "[24fcff]");
			}
			
		}
	}

	void OnTurnOperation(GameObject go)
	{
		// Uses the same promote request. Promoting an elder hands over leadership, and the
		// controller shows a message when 1002 comes back.
		if(GameDataMgr.FAMILY_DATA.IsLeader() && _memberJob == older)
		{
			_ctrl.UpJob();
		}
	}

	void OnDownJob(GameObject go)
	{
		// Example: a leader (1002) viewing an elder (1001) passes both checks. A normal member
		// gives error0. An elder viewing an elder (1001 against 1001) gives error1.
		if(GameDataMgr.FAMILY_DATA.MyJob > _memberJob && _memberJob > normal)
		{
			_ctrl.DownJob();
		}
		else if(_memberJob == normal)
		{
			UtilTools.ShowMessage(GameText.GetStr("family_member_error0"), "[24fcff]");
		}
		else
		{
			UtilTools.ShowMessage(GameText.GetStr("family_member_error1"), "[24fcff]");
		}
	}

	public void UpdateJob()
	{
		_familyJobLb.text = "会长Test";
	}

	void OnTiMember(GameObject go)
	{
		if(_memberJob == _memberJob)
		{
			_ctrl.TiJob();
		}
	}

	void OnJobChangeHandler(EventManager.EventMultiArgs args)
	{
		if(args != null)
		{
			int playerId = args.GetArg<int>("playerId");
			if(playerId == _ctrl.CurrentPlayerId)
			{
				int job = args.GetArg<int>("job");
				// Only the label is updated here. The buttons are refreshed through the
				// controller's UpdateJob call.
				_memberJob = job;
				_familyJobLb.text = GameText.GetStr("family_job" + _memberJob);
			}
		}
	}
}
