/*
 * Tracks beginner guides. When enabled, it loads the guide config, sorts it by numeric key and
 * picks the one guide that is open for the player's progress. ShowOpenGuide places pointer effects
 * on the entry points for the active tab, and EnterGuide starts the guide dialog when the guide's
 * window opens. OverGuide records a finished guide locally and on the server, then recomputes the
 * open guide. Half a second later it tries the same window again, so chained guides follow on.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GuideMgr : MonoBehaviour
{

    private GuideDateConfig _guideDataCfg;
    private List<GuideDateConfigItem> _checkGuideList = new List<GuideDateConfigItem>();
    private List<GuideDateConfigItem> _openGuideList = new List<GuideDateConfigItem>();
    /// <summary>
    /// Pointer effects keyed by their UI path, so each path carries at most one.
    /// </summary>
    private Dictionary<String, GameObject> _enterEffectList = new Dictionary<String, GameObject>();
    /// <summary>
    /// Window name of the last finished guide, used by nextGuide.
    /// </summary>
    private string _lastGuideEnter;
    public GuideMgr()
    {
    }

    private void initGuideConfig()
    {
        // Empties the list first so that re-enabling does not duplicate entries.
        initGuideList(_checkGuideList);
        foreach (KeyValuePair<String, GuideDateConfigItem> data in this._guideDataCfg.GetAllData())
        {
            _checkGuideList.Add(data.Value);
        }
        _checkGuideList.Sort(SortGuideList);
    }

    private int SortGuideList(GuideDateConfigItem item1, GuideDateConfigItem item2)
    {
        // Orders by numeric key ascending: keys "12" and "3" give 9, so "3" comes first. Every key
        // must parse as an int.
        return int.Parse(item1.key) - int.Parse(item2.key);
    }

    void OnEnable()
    {
        UnityEngine.Debug.LogError("GuideMgr enabled");
        _guideDataCfg = Utils.Singleton<ConfigDataMgr>.getInstance().GuideDataCfg;
        initGuideConfig();
        ReloadGuide();
    }

    void OnDisable()
    {
        LoginOut();
    }

    public void LoginOut()
    {
        RemoveAllEffect();
    }

    /// <summary>
    /// Empties the list in place. The field keeps the same, now empty, list, because only the local
    /// parameter is set to null.
    /// </summary>
    private void initGuideList(List<GuideDateConfigItem> gList)
    {
        if (gList != null)
        {
            gList.Clear();
            gList = null;

        }
    }

    private GuideDateConfigItem GetLevelGuide(int level, string[] sGuideList)
    {
        for (int i = 0; i < _checkGuideList.Count; i++)
        {
            GuideDateConfigItem item = _checkGuideList[i];
            // Returns the first guide in key order that opens at exactly this level code and is
            // not in the finished list.
            if (item.open_lvl == level && (!sGuideList.Contains(item.key)))
            {
                return item;
            }
        }
        return null;
    }


    public void ReloadGuide()
    {
        initGuideList(_openGuideList);
        string[] strGuideList = GameDataMgr.PLAYER_DATA.GuideListStr.Split(',');
        // The level code is (MaxLevel + 1000) * 1000 + BossLevel: MaxLevel 2 and BossLevel 3 give
        // 1002003.
        int leveltype = GameDataMgr.PLAYER_DATA.MaxLevel + 1000;
        int bosstype = GameDataMgr.PLAYER_DATA.BossLevel;
        int copytype = leveltype * 1000 + bosstype;
        GuideDateConfigItem firstGuide = GetLevelGuide(copytype, strGuideList);
        // Steps back one boss at a time. When the boss reaches 0, it becomes 1 and the level drops
        // by one: from 1002001 the next code is 1001001. Codes below 1001001 stop the search, so
        // at most one guide is opened.
        while (firstGuide == null)
        {
            bosstype--;
            if (bosstype <= 0)
            {
                bosstype = 1;
                leveltype--;
            }
            copytype = leveltype * 1000 + bosstype;
            if (copytype >= 1001001)
            {
                firstGuide = GetLevelGuide(copytype, strGuideList);
            }
            else
            {
                break;
            }
        }
        if (firstGuide != null)
        {
            _openGuideList.Add(firstGuide);
        }
    }

    public void ShowOpenGuide()
    {
        RemoveEnterEffect();
        // Pointers show only while the main bottom bar is up and the offline reward window is not.
        // A ButtonType of "fight" selects fight guides; any other value selects home guides.
        if (UI.Controller.UIManager.IsWinShow("MainBottomWin") && !UI.Controller.UIManager.IsWinShow("OfflineRewardWin"))
        {
            string type = UI.Controller.UIManager.GetControler<MainBottomWinController>().ButtonType;
            int home_fight = type.Equals("fight") ? (int)GuideDateConfigItem.Type.Fight : (int)GuideDateConfigItem.Type.Home;
            for (int i = 0; i < _openGuideList.Count; i++)
            {
                GuideDateConfigItem item = _openGuideList[i];
                if (item.home_fight == home_fight && !item.en_postion.Equals("0") && !_enterEffectList.Keys.Contains(item.en_postion))
                {
                    Transform goObj = GameFightMgr.GetTransformInWorld(item.en_postion);
                    if (goObj != null)
                    {
                        _enterEffectList.Add(item.en_postion, GameFightMgr.GetGuideFinger(goObj));
                    }
                    else
                    {
                        Debug.Log("Not Found Guide Target:" + item.key + " -> " + item.en_postion);
                    }
                }
            }
        }
    }

    public void EnterGuide(string openWin)
    {
        // Skips the guide window's own opening and any time the offline reward or login window is
        // showing.
        if (openWin.Equals("GuideMainWin") || 
            UI.Controller.UIManager.IsWinShow("OfflineRewardWin") ||
            UI.Controller.UIManager.IsWinShow("LoginWin"))
        {
            return;
        }
        for (int i = 0; i < _openGuideList.Count; i++)
        {
            GuideDateConfigItem item = _openGuideList[i];
            if (openWin.Equals(item.inter))
            {
                RemoveEnterEffect();
                // The controller fields are set before CreateWin because the window reads them
                // when its component starts.
                UI.Controller.UIManager.GetControler<GuideMainWinController>().StartDialogKey = item.start_talk;
                UI.Controller.UIManager.GetControler<GuideMainWinController>().GuideID = (int.Parse(item.key));
                UI.Controller.UIManager.GetControler<GuideMainWinController>().FuncPath = item.func;
                UI.Controller.UIManager.CreateWin("GuideMainWin", false);
                return;
            }
        }
    }

    public void OverGuide(int GuideID)
    {
        for (int i = 0; i < _openGuideList.Count; i++)
        {
            GuideDateConfigItem item = _openGuideList[i];
            if (item.key.Equals(GuideID.ToString()))
            {
                _lastGuideEnter = item.inter;
                Dictionary<string, string> param = new Dictionary<string, string>();
                // Sends the ID to the server without handling a reply, then appends it to the
                // comma list: an empty list becomes "7", and "7" becomes "7,9".
                param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                param.Add("str", GuideID.ToString());
                HttpHelper.GetMgr().SendRequest(param, "/newhand/save", null);
                if (GameDataMgr.PLAYER_DATA.GuideListStr.Length == 0)
                {
                    GameDataMgr.PLAYER_DATA.GuideListStr = GuideID.ToString();
                }
                else
                {
                    GameDataMgr.PLAYER_DATA.GuideListStr = GameDataMgr.PLAYER_DATA.GuideListStr + "," + GuideID.ToString();
                }
                ReloadGuide();
                ShowOpenGuide();
                // The delay lets the closed guide window go first. nextGuide then starts a guide
                // only if the newly open one uses the same window.
                Invoke("nextGuide", 0.5f);
                return;
            }
        }
    }

    private void nextGuide()
    {
        if (_lastGuideEnter != null)
        {
            EnterGuide(_lastGuideEnter);
        }
    }

    public void RemoveEnterEffect()
    {
        foreach (KeyValuePair<String, GameObject> data in _enterEffectList)
        {
            GameObject obj = data.Value;
            if (obj != null)
            {
                Destroy(obj);
            }
        }
        _enterEffectList.Clear();
    }

    /// <summary>
    /// 移除所有特效
    /// </summary>
    public void RemoveAllEffect()
    {
        RemoveEnterEffect();
    }


    void Start()
    {

    }

    void Update()
    {

    }
}
