/*
 * Opens the family member window for a chosen player and sends that member's promote, demote and
 * kick requests to the server. OpenByPlayerId stores the player in _playerId and asks
 * "/guild/playerinfo" for their data; the window is created only after a successful reply, and the
 * data then goes to the window through SET_FORMATION_DATA. Every request shows a wait window under
 * a flag, and the matching response handler hides it. After a successful job change, the handler
 * updates the window, the shared family data and FAMILY_JOB_CHANGE listeners, in that order.
 */
using System.Collections.Generic;
using UI.Controller;
using Utils;

public class FamilyMemberController : ControllerBase
{
    /// <summary>
    /// The component added to the window in UICreateCallback. It is set back to null in
    /// UIDestroyCallback, so it is null while no window exists.
    /// </summary>
    private FamilyMemberMono _mono;

	/// <summary>
	/// The "data" object from the last successful playerinfo reply. It is kept here and is also
	/// sent to the window in the event.
	/// </summary>
	public LitJson.JsonData formationData;

	/// <summary>
	/// Set before the playerinfo request is sent. It is the target of every later UpJob, DownJob
	/// and TiJob request, and the playerId in CallJobChange.
	/// </summary>
	private int _playerId;

    public FamilyMemberController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[1] { "UI/Family/FamilyMemberWin.prefab" };
    }

	/// <summary>
	/// 当前查看的角色编号
	/// </summary>
	/// <value>The current player identifier.</value>
	public int CurrentPlayerId
	{
		get
		{
			return _playerId;
		}
	}

    private void OnUpdateWin()
    {
        if (_mono != null)
        {
            _mono.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<FamilyMemberMono>();
		// Paired with DelChangeJobHandler in UIDestroyCallback, so the handler is active only
		// while the window exists.
		GameDataMgr.FAMILY_DATA.AddChangeJobHandler();
    }

    protected override void UIDestroyCallback()
    {
		GameDataMgr.FAMILY_DATA.DelChangeJobHandler();
        if (_mono != null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack(UnityEngine.GameObject go)
    {
        UIManager.DestroyWin(sName);
    }

	/// <summary>
	/// 获取阵容信息
	/// </summary>
	/// <param name="playerId">Player identifier.</param>
	void GetLookFormation(int playerId)
	{
		// cid is the local player and pid is the member being viewed.
		Dictionary<string, string> param = new Dictionary<string, string>();
		param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
		_playerId = playerId;
		param.Add("pid", playerId.ToString());
		UtilTools.ShowWaitWin(WaitFlag.FormationLook);
		HttpHelper.GetMgr().SendRequest(param, "/guild/playerinfo", OnGuildPlayerInfoHandler);
	}

	void OnGuildPlayerInfoHandler(LitJson.JsonData value)
	{
		UtilTools.HideWaitWin(WaitFlag.FormationLook);
		// On failure only the wait window is hidden, and no window is opened.
		if(HttpUtil.IsBackSucc(value) && value.Keys.Contains("data"))
		{
			formationData = value["data"];
			UIManager.CreateWin(sName);
			EventManager.EventMultiArgs eventM = new EventManager.EventMultiArgs();
			eventM.AddArg("data", value["data"]);
			// Raised after CreateWin, because the mono subscribes to this event in its
			// ReplaceAwake and can only receive it once it exists.
			CallUIEvent(EventManager.UIEventID.SET_FORMATION_DATA, eventM);
		}
	}

	public static void OpenByPlayerId(int playerId)
	{
		// Does nothing if no controller of this type is registered.
		FamilyMemberController mgr = UIManager.GetControler<FamilyMemberController>();
		if (mgr != null)
		{
			mgr.GetLookFormation(playerId);
		}
	}

	/// <summary>
	/// 提升职位
	/// </summary>
	public void UpJob()
	{
		Dictionary<string, string> param = new Dictionary<string, string>();

		param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
		param.Add("id", _playerId.ToString());
		UtilTools.ShowWaitWin(WaitFlag.FamilyJobChange);
		LogSys.LogWarning("-----升职");
		HttpHelper.GetMgr().SendRequest(param, "/guild/addtitle", OnGuildJobUpHandler);
	}
	
	void OnGuildJobUpHandler(LitJson.JsonData value)
	{
		UtilTools.HideWaitWin(WaitFlag.FamilyJobChange);
		if(HttpUtil.IsBackSucc(value))
		{
			LogSys.LogWarning("----> 升职成功");
			// If the reply has no title_id, the job falls back to 1001, the value FamilyMemberMono
			// calls older.
			int job = 1001;
			if(value["data"].Keys.Contains("title_id"))
			{
				job = HttpUtil.GetInt(value["data"], "title_id");
			}
			if (winObject != null)
			{
				_mono.UpdateJob(_playerId, job);
			}
			// The shared family data and event listeners are updated whether or not the window is
			// still open.
			GameDataMgr.FAMILY_DATA.SetMemberJob(_playerId, job);
			CallJobChange(job);
			// 1002 is the mono's leader value. It comes back when a leader promotes an elder
			// through the turn button, which hands over leadership.
			if(job == 1002)
			{
				UtilTools.ShowMessage(GameText.GetStr("family_turn_leader"), "[24fcff]");
			}
		}
		else
		{
			LogSys.LogWarning("----> 升职失败");
		}
	}

	/// <summary>
	/// Tells the FAMILY_JOB_CHANGE listeners that this member's title is now job.
	/// </summary>
	void CallJobChange(int job)
	{
		EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
		args.AddArg("playerId", _playerId);
		args.AddArg("job", job);
		EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_JOB_CHANGE, args);
	}

	/// <summary>
	/// 降职
	/// </summary>
	public void DownJob()
	{
		Dictionary<string, string> param = new Dictionary<string, string>();
		
		param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
		param.Add("id", _playerId.ToString());
		UtilTools.ShowWaitWin(WaitFlag.FamilyJobChange);
		LogSys.LogWarning("-----降职");
		HttpHelper.GetMgr().SendRequest(param, "/guild/deltitle", OnGuildJobDownHandler);
	}

	void OnGuildJobDownHandler(LitJson.JsonData value)
	{
		UtilTools.HideWaitWin(WaitFlag.FamilyJobChange);
		if(HttpUtil.IsBackSucc(value))
		{
			LogSys.LogWarning("----->降职成功");
			if (winObject != null)
			{
				// A successful demotion always sets 1000, the normal value, without reading the
				// reply.
				_mono.UpdateJob(_playerId, 1000);
			}
			GameDataMgr.FAMILY_DATA.SetMemberJob(_playerId, 1000);
			CallJobChange(1000);
		}
		else
		{
			LogSys.LogWarning("----->降职失败");
		}
	}

	/// <summary>
	/// 踢人
	/// </summary>
	public void TiJob()
	{
		Dictionary<string, string> param = new Dictionary<string, string>();
		param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
		param.Add("id", _playerId.ToString());
		UtilTools.ShowWaitWin(WaitFlag.FamilyJobChange);
		HttpHelper.GetMgr().SendRequest(param, "/guild/Del", OnGuildMemberDelHandler);
	}

	void OnGuildMemberDelHandler(LitJson.JsonData value)
	{
		UtilTools.HideWaitWin(WaitFlag.FamilyJobChange);
		if(HttpUtil.IsBackSucc(value))
		{
			// The member is removed from shared family data first, then this window is closed. On
			// failure only the wait window is hidden.
			GameDataMgr.FAMILY_DATA.DelOneMemberByPlayerId(_playerId, false);
			UIManager.DestroyWin(sName);
		}
	}
}
