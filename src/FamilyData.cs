/*
 * Holds the local player's family state: header fields, the member list and the player's own job
 * code, kept in sync with the server and the event system. GetSeverInfo chooses between a full
 * /guild/init fetch, which refills the header and member list, and a lighter /guild/guildInfo
 * fetch that refreshes only icon, charm requirement, notice, join type and area. Both handlers
 * hide the wait window that GetSeverInfo shows and raise an update event for the UI. Job changes
 * arrive through the FAMILY_JOB_CHANGE event once AddChangeJobHandler has registered it, or
 * through SetMemberJob. The wish-ball share flag is stored in PlayerPrefs per player, server and
 * day.
 */
using System.Collections.Generic;

/// <summary>
/// 家族数据
/// </summary>
public class FamilyData:IGameData
{
    /// <summary>
    /// 家族公会头像
    /// </summary>
    private int _icon = 1;
    /// <summary>
    /// 家族名称
    /// </summary>
    private string _familyName = "测试家族";
    /// <summary>
    /// 魅力公告
    /// </summary>
    private string _notice = "这个家族很懒，什么都没留下";
    /// <summary>
    /// 审核类型
    /// </summary>
    private int _limitType;
    /// <summary>
    /// 需求魅力
    /// </summary>
    private int _needCharm;
    /// <summary>
    /// 家族成员列表
    /// </summary>
    public List<FamilyMember> MemberList = new List<FamilyMember>();
    /// <summary>
    /// 每周贡献
    /// </summary>
    public int WeekContribute;
    /// <summary>
    /// 家族成员上限
    /// </summary>
    public int MemberLimit = 50;

    /// <summary>
    /// Filled only from the /guild/init response and zeroed by ClearData; the other refresh paths
    /// leave it unchanged.
    /// </summary>
    private int _totalCharm = 1230;
    /// <summary>
    /// 家族所在地
    /// </summary>
    public string FamilyPosition = "印度";

    /// <summary>
    /// 玩家自己的家族职位
    /// </summary>
    private int _myJob = 1000;
    /// <summary>
    /// 家族公会头像
    /// </summary>
    public int Icon
    {
        get { return _icon; }
    }
    /// <summary>
    /// 家族名称
    /// </summary>
    public string FamilyName
    {
        get { return _familyName; }
    }
    /// <summary>
    /// 魅力公告
    /// </summary>
    public string Notice
    {
        get { return _notice; }
    }
    /// <summary>
    /// 审核类型
    /// </summary>
    public int LimitType
    {
        get { return _limitType; }
    }
    /// <summary>
    /// 总魅力
    /// </summary>
    public int TotalCharm
    {
        get { return _totalCharm; }
    }
    /// <summary>
    /// 玩家自己的家族职位
    /// </summary>
    public int MyJob
    {
        get { return _myJob; }
    }

    /// <summary>
    /// 需求魅力
    /// </summary>
    public int NeedCharm
    {
        // Join type 1 hides the stored requirement. If _limitType is 1 and _needCharm is 500, this
        // returns 0; any other type returns 500.
        get
        {
            //自由加入取消魅力
            if (_limitType == 1)
            {
                return 0;
            }
            return _needCharm;
        }
    }
    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        // Resets to join type 1, so NeedCharm reads 0 after a clear, and _myJob returns to the
        // plain member code 1000. _notice, FamilyPosition and MemberLimit keep their previous
        // values.
        _limitType = 1;
        _icon = 1;
        _familyName = string.Empty;
        _needCharm = 0;
        MemberList.Clear();
        WeekContribute = 0;
        _totalCharm = 0;
        _myJob = 1000;
    }
    /// <summary>
    /// 添加家族职位改变处理
    /// </summary>
    public void AddChangeJobHandler()
    {
        // Pair this with DelChangeJobHandler, passing the same method so the registration can be
        // removed. Without this call, OnFamilyJobChange never runs.
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.FAMILY_JOB_CHANGE, OnFamilyJobChange);
    }
    /// <summary>
    /// 删除家族职位改变处理
    /// </summary>
    public void DelChangeJobHandler()
    {
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.FAMILY_JOB_CHANGE, OnFamilyJobChange);
    }
    /// <summary>
    /// 获得服务器数据
    /// </summary>
    public void GetSeverInfo()
    {
        //没有家族
        if (GameDataMgr.PLAYER_DATA.FamilyID == 0)
        {
            // A FamilyID of 0 means no family, so nothing is requested and no wait window is
            // shown. Otherwise a non-empty MemberList selects the lighter info refresh and an
            // empty one the full init fetch; either reply handler hides the FaimlyInit wait
            // window.
            return;
        }
        //已经拥有成员列表
        if (MemberList.Count > 0)
        {
            //刷新家族信息
            UpdateGuildInfo();
        }
        else
        {
            //拉取数据
            GetAllFamilyData();
        }
        //显示菊花
        UtilTools.ShowWaitWin(WaitFlag.FaimlyInit, 10f, null, 0.5f);
    }

    /// <summary>
    /// Requests the full family record; OnGuildInitHandler handles the reply and rebuilds
    /// MemberList.
    /// </summary>
    public void GetAllFamilyData()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        // The request identifies the player by the string PlayerId, while member matching later
        // uses the integer Pid.
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

        HttpHelper.GetMgr().SendRequest(dict, "/guild/init", OnGuildInitHandler);
    }

    /// <summary>
    /// The wait window is hidden before the success check, so a failed or empty reply still closes
    /// it. State changes only on a successful reply whose data contains guild. The notice is not
    /// part of this reply and keeps its earlier value.
    /// </summary>
    private void OnGuildInitHandler(LitJson.JsonData value)
    {
        UtilTools.HideWaitWin(WaitFlag.FaimlyInit);

        if (HttpUtil.IsBackSucc(value) && value["data"].Keys.Contains("guild"))
        {
            LitJson.JsonData guildInfo = value["data"]["guild"];

            //填充家族信息
            _familyName = HttpUtil.GetString(guildInfo, "title");
            _icon = HttpUtil.GetInt(guildInfo, "icon");
            _totalCharm = HttpUtil.GetInt(guildInfo, "glamour");
            _needCharm = HttpUtil.GetInt(guildInfo, "hglamour");
            WeekContribute = HttpUtil.GetInt(guildInfo, "weekgive");
            _limitType = HttpUtil.GetInt(guildInfo, "type");
            FamilyPosition = HttpUtil.GetString(guildInfo, "area");

            // MemberList is rebuilt only when the reply carries a list. Without one the old
            // members stay, but the member-list event still fires.
            if (guildInfo.Keys.Contains("list"))
            {
                InitMemberList(guildInfo["list"]);
            }

            EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE);
        }
    }

    /// <summary>
    /// 初始化成员数据
    /// </summary>
    private void InitMemberList(LitJson.JsonData value)
    {
        // A null list leaves the current members untouched.
        if (value == null)
        {
            return;
        }

        // The list is cleared before refilling, so members missing from the reply disappear.
        MemberList.Clear();
        int playerId = GameDataMgr.PLAYER_DATA.Pid;
        for (int i = 0; i < value.Count; i++)
        {
            LitJson.JsonData item = value[i];
            FamilyMember member = new FamilyMember();
            member.playerId = HttpUtil.GetInt(item, "id");
            member.Face = HttpUtil.GetString(item, "face");
            member.Name = HttpUtil.GetString(item, "name");
            member.Job = HttpUtil.GetInt(item, "job");
            member.Contribute = HttpUtil.GetInt(item, "give");
            member.Charm = HttpUtil.GetInt(item, "glamour");
            // Rank is the 1-based position in the server's order, so the third entry gets Rank 3.
            member.Rank = i + 1;

            // Level falls back from lv to Lv, and to 1 when neither key is present.
            if (item.Keys.Contains("lv"))
            {
                member.Lv = HttpUtil.GetInt(item, "lv");
            }
            else if (item.Keys.Contains("Lv"))
            {
                member.Lv = HttpUtil.GetInt(item, "Lv");
            }
            else
            {
                member.Lv = 1;
            }

            // The local player's own row sets _myJob and takes its level from the local player
            // data instead of the reply.
            if (member.playerId == playerId)
            {
                _myJob = member.Job;
                member.Lv = GameDataMgr.PLAYER_DATA.Level;
            }
            MemberList.Add(member);
        }
    }
    /// <summary>
    /// 更新公会信息
    /// </summary>
    public void UpdateGuildInfo()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

        // The reply goes to OnGuildInfoHanlder, which leaves the member list, name, total charm
        // and weekly contribution untouched.
        HttpHelper.GetMgr().SendRequest(dict, "/guild/guildInfo", OnGuildInfoHanlder);
    }

    /// <summary>
    /// 更新公会信息
    /// </summary>
    private void OnGuildInfoHanlder(LitJson.JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.FaimlyInit);
        // Requires a successful reply with a data object. Otherwise the fields stay as they were
        // and no event is raised.
        if (HttpUtil.IsBackSucc(data) && data.Keys.Contains("data"))
        {
            _icon = HttpUtil.GetInt(data["data"], "icon");
            _needCharm = HttpUtil.GetInt(data["data"], "hglamour");
            _notice = HttpUtil.GetString(data["data"], "ano");
            _limitType = HttpUtil.GetInt(data["data"], "type");
            FamilyPosition = HttpUtil.GetString(data["data"], "area");

            EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_INFO_UPDATE);
        }
    }

    /// <summary>
    /// 家族职位改变处理
    /// </summary>
    private void OnFamilyJobChange(EventManager.EventMultiArgs args)
    {
        if (args != null)
        {
            // The args must carry playerId and job. The local job follows only when the id is the
            // player's own Pid.
            int playerId = args.GetArg<int>("playerId");
            int job = args.GetArg<int>("job");

            if (playerId == GameDataMgr.PLAYER_DATA.Pid)
            {
                _myJob = job;
            }

            // Every member row with that id is updated, not only the first.
            for (int i = 0; i < MemberList.Count; i++)
            {
                FamilyMember member = MemberList[i];
                if (member.playerId == playerId)
                {
                    member.Job = job;
                }
            }

            EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE);
            Utils.LogSys.LogWarning("------->......");
        }
    }
    /// <summary>
    /// 设置成员数据
    /// </summary>
    public void SetMemberJob(int playerId, int job)
    {
        // Unlike OnFamilyJobChange, this also demotes the local player when another member is
        // given the leader code 1002: _myJob drops to 1000. Example: player 7 calls
        // SetMemberJob(9, 1002), so member 9's row becomes 1002 and the player's own job becomes
        // 1000.
        if (playerId == GameDataMgr.PLAYER_DATA.Pid)
        {
            _myJob = job;
        }
        else if (job == 1002)
        {
            //自己职位降为会员
            _myJob = 1000;
        }

        for (int i = 0; i < MemberList.Count; i++)
        {
            FamilyMember member = MemberList[i];
            if (member.playerId == playerId)
            {
                member.Job = job;
            }
        }

        EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE);
    }

    /// <summary>
    /// 通过玩家id获得家族职位
    /// </summary>
    public int GetJobByPlayerID(int playerId)
    {
        for (int i = 0; i < MemberList.Count; i++)
        {
            FamilyMember member = MemberList[i];
            if (member.playerId == playerId)
            {
                return member.Job;
            }
        }

        // A player not in MemberList is reported with the plain member code 1000, the same default
        // a FamilyMember starts with.
        return 1000;
    }

    /// <summary>
    /// 序列化家族信息
    /// </summary>
    public void InitInfo(LitJson.JsonData value)
    {
        // Fills the same five fields as OnGuildInfoHanlder from an already parsed object, but
        // raises no event.
        if (value == null)
        {
            return;
        }

        _icon = HttpUtil.GetInt(value, "icon");
        _needCharm =  HttpUtil.GetInt(value, "hglamour");
        _notice = HttpUtil.GetString(value, "ano");
        _limitType = HttpUtil.GetInt(value, "type");
        FamilyPosition = HttpUtil.GetString(value, "area");
    }

    /// <summary>
    /// 退出时清除成员信息
    /// </summary>
    public void DelOneMemberByPlayerId(int playerId, bool delForChat = false)
    {
        // Removes only the first matching member and returns right away, so removing inside the
        // loop skips no entries.
        for (int i = 0; i < MemberList.Count; i++)
        {
            FamilyMember member = MemberList[i];
            if (member.playerId == playerId)
            {
                MemberList.Remove(member);
                // Passing true skips removing the member from the family chat view. The
                // member-list event is raised either way.
                if (!delForChat)
                {
                    var chatWinController = UI.Controller.UIManager.GetControler<ChatMainWinController>();
                    if (chatWinController != null)
                    {
                        chatWinController.DelMember(playerId, member.Name, (int)ChatViewType.Family);
                    }
                }
                EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE);
                return;
            }
        }
    }

    /// <summary>
    /// Overwrites the header locally, with no server call and no event; needCharm defaults to 0.
    /// </summary>
    public void SetFamilyData(int icon, string name, string notice, int limitType, int needCharm = 0)
    {
        _icon = icon;
        _familyName = name;
        _notice = notice;
        _limitType = limitType;
        _needCharm = needCharm;
    }

    /// <summary>
    /// 玩家自己在家族是否为族长
    /// </summary>
    public bool IsLeader()
    {
        // The leader and elder checks read _myJob, which InitMemberList, OnFamilyJobChange,
        // SetMemberJob and ClearData keep current.
        return _myJob == 1002;
    }

    /// <summary>
    /// 玩家自己在家族是否为长老
    /// </summary>
    public bool IsElder()
    {
        return _myJob == 1001;
    }

    /// <summary>
    /// 家族祈愿球是否分享
    /// </summary>
    public bool IsShare()
    {
        // Returns true only if today's key exists and holds 1. A missing key or any other value
        // means not shared.
        string key = HomeShareKey();
        if (UnityEngine.PlayerPrefs.HasKey(key))
        {
            int shareInt = UnityEngine.PlayerPrefs.GetInt(key);
            return shareInt == 1;
        }
        return false;
    }

    /// <summary>
    /// 获得家族祈愿球分享key
    /// </summary>
    public string HomeShareKey()
    {
        // The key joins Pid, server id and the local short date string, so it changes per server
        // and per day: a share stored yesterday is not found today. The date text follows the
        // device's current culture.
        System.DateTime dataTime = System.DateTime.Now;
        return string.Concat(GameDataMgr.PLAYER_DATA.Pid, GameDataMgr.LOGIN_DATA.serverId, dataTime.ToShortDateString());
    }

    /// <summary>
    /// 设置家族祈愿球已经分享
    /// </summary>
    public void SetHomeShare()
    {
        string key = HomeShareKey();
        // Save writes the PlayerPrefs to disk immediately instead of waiting for the application
        // to quit.
        UnityEngine.PlayerPrefs.SetInt(key, 1);
        UnityEngine.PlayerPrefs.Save();
    }
}
