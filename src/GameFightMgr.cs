/*
 * Acts as the shared hub for the battle scene. Start stores this instance in the static _gameMgr,
 * caches the marker Transforms, manager components and UI templates it finds by fixed scene paths,
 * and starts a one-second timer. Apart from GetTransformInWorld, the static helpers read through
 * GetMgr, so they need Start to have run first; before that they would reach a null instance.
 * StartBattleAI and EndBattle switch the enemy, hero, level and guide managers on and off around
 * the battle windows. The guide code uses GetTransformInWorld and GetGuideFinger to place pointer
 * effects on UI targets.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils;

public class GameFightMgr : MonoBehaviour
{ 

    public static float F_FPS;
    public static GameFightMgr _gameMgr = null;
    GameObject _fightBgObj = null;
    GameObject _homeBgObj = null;

    /// <summary>
    /// Each marker array is sized to the number of scene objects Start expects under World/WalkPos.
    /// Each slot is filled by a name built from its index, so resizing an array needs matching
    /// scene objects.
    /// </summary>
    private Transform[] _leftWalkPos = new Transform[8];
    private Transform[] _rightWalkPos = new Transform[8];
    private Transform[] _leftFightPos = new Transform[4];
    private Transform[] _rightFightPos = new Transform[4];
    private Transform[] _bossEnemyPos = new Transform[12];
    private Transform[] _bossHeroPos = new Transform[11];
    private Transform[] _homeObjPos = new Transform[12];
    /// <summary>
    /// Four ints per side, matching the four fight positions in count. The getters hand out these
    /// same arrays, so a write by one caller is seen by every other caller.
    /// </summary>
    private int[] _leftFightState = new int[4];
    private int[] _rightFightState = new int[4];

    private List<EnemyAI> _enemyAIList = new List<EnemyAI>();

    private CreateEnemyMgr _ceMgr = null;
    private HeroCreateMgr _hcMgr = null;
    private LevelMgr _lMgr = null;
    private HomeMgr _hMgr = null;
    private GuideMgr _gMgr = null;

    private UILabel _lvUpCell = null;
    private GameObject _guideEffectCell = null;
    private Transform _dropLayer = null;
    public bool IsMouseDown = false;
    /// <summary>
    /// Seconds counted by CallPerSecond since Start; nothing here resets it.
    /// </summary>
    public int FightTime = 0;
    public bool AIStop = false;
    private int _currentCopyID = 1001;

    public int Hero_1 = 30204;
    public int Hero_2 = 30301;
    public int Hero_3 = 30101;
    public int Hero_4 = 30201;

    void Start()
    {
        // Assigned before anything else so the static getters resolve to this instance. A second
        // GameFightMgr would replace the first here.
        _gameMgr = this;
        // Calls CallPerSecond by name with no initial delay and then once a second, so FightTime
        // goes up by one for each second.
        InvokeRepeating("CallPerSecond", 0, 1);
        // Every GameObject.Find must succeed. A missing marker returns null, and the .transform
        // access then throws, which stops Start before the managers are cached.
        for (int i = 0; i < _leftWalkPos.Length; i++)
        {
            _leftWalkPos[i] = GameObject.Find("World/WalkPos/left_" + i).transform;
        }
        for (int i = 0; i < _rightWalkPos.Length; i++)
        {
            _rightWalkPos[i] = GameObject.Find("World/WalkPos/right_" + i).transform;
        }
        for (int i = 0; i < _leftFightPos.Length; i++)
        {
            _leftFightPos[i] = GameObject.Find("World/WalkPos/leftFight_" + i).transform;
        }
        for (int i = 0; i < _rightFightPos.Length; i++)
        {
            _rightFightPos[i] = GameObject.Find("World/WalkPos/rightFight_" + i).transform;
        }
        for (int i = 0; i < _bossEnemyPos.Length; i++)
        {
            _bossEnemyPos[i] = GameObject.Find("World/WalkPos/enemy_" + i).transform;
        }
        for (int i = 0; i < _bossHeroPos.Length; i++)
        {
            // Boss hero markers are numbered from 1 in the scene, so index 0 holds hero_1 and
            // index 10 holds hero_11.
            _bossHeroPos[i] = GameObject.Find("World/WalkPos/hero_" + (i+1)).transform;
        }
        for (int i = 0; i < _homeObjPos.Length; i++)
        {
            _homeObjPos[i] = GameObject.Find("World/WalkPos/home_" + i).transform;
        }

        _ceMgr = GameObject.Find("World/CreateMgr").GetComponent<CreateEnemyMgr>();
        _hcMgr = GameObject.Find("World/HeroMgr").GetComponent<HeroCreateMgr>();
        _lMgr = GameObject.Find("World/LevelMgr").GetComponent<LevelMgr>();
        _hMgr = GameObject.Find("World/HomeMgr").GetComponent<HomeMgr>();
        _gMgr = GameObject.Find("World/GuideMgr").GetComponent<GuideMgr>();

        _lvUpCell = GameObject.Find("UIRoot/CommonCell/levelUpCell").GetComponent<UILabel>();
        // Kept as a template: GetGuideFinger(Transform) clones it rather than moving it.
        _guideEffectCell = GameObject.Find("UIRoot/CommonCell/fingerEffect").gameObject;
        _dropLayer = GameObject.Find("World/DropLayer").transform;
        _fightBgObj = GameObject.Find("World/Bg/level_bg").gameObject;
		_homeBgObj = GameObject.Find("World/Bg/level_bg_home").gameObject;
    }

    private void CallPerSecond()
    {
        FightTime++;
    }

    void Update()
    {
    }

    /// <summary>
    /// Returns the shared template itself, not a clone, so changes to it carry into every later
    /// clone.
    /// </summary>
    public static GameObject GetGuideFinger()
    {
        return GetMgr()._guideEffectCell;
    }

    /// <summary>
    /// Clones the finger template as a child of target and activates the clone. It gives the
    /// clone's finger child a render queue relative to the UI parent with offset 8, then moves the
    /// clone onto target's world position. The caller owns the clone and must destroy it, as
    /// GuideMgr and GuideMainWinMono do through their effect lists.
    /// </summary>
    public static GameObject GetGuideFinger(Transform target)
    {
        GameObject guideFinger = NGUITools.AddChild(target.gameObject,GetMgr()._guideEffectCell);
        guideFinger.SetActive(true);
        GameObject finger = guideFinger.transform.Find("finger").gameObject;
        UtilTools.SetEffectRenderQueueByUIParent(target, finger.transform, 8);
        guideFinger.transform.position = target.position;
        return guideFinger;
    }
				
	/// <summary>
	/// Searches only under UIRoot: a path "A/B" is looked up as "UIRoot/A/B". It returns null when
	/// nothing matches, so callers can log the miss and skip it.
	/// </summary>
	public static Transform GetTransformInWorld(string path)
	{
		GameObject obj = GameObject.Find("UIRoot/"+path);
		if(obj == null){
			return null;
		}else{
			return obj.transform;
		}
	}

    /// <summary>
    /// Reads the current level from player data on each call.
    /// </summary>
    public int GetCurrentCopyID()
    {
        return GameDataMgr.PLAYER_DATA.levelCard;
    }

    public static GameFightMgr GetMgr()
    {
        return _gameMgr;
    }

    /// <summary>
    /// Opens the battle window, then enables the four managers. Enabling GuideMgr runs its
    /// OnEnable, which reloads the guide config and progress. The main windows follow, and the
    /// loading slider is set to full.
    /// </summary>
    public static void StartBattleAI()
    {
        UI.Controller.UIManager.CreateWin("NormalBattleWin", false);
        GetEnemyCreateMgr().enabled = true;
        GetHeroCreateMgr().enabled = true;
        GetLevelMgr().enabled = true;
        GetGuideMgr().enabled = true;
        UI.Controller.UIManager.CreateWin("MainWin", false);
        UI.Controller.UIManager.CreateWin("MainTopWin", false);
        UI.Controller.UIManager.CreateWin("MainBottomWin", false);
        LoadingController.SetSlider(1f);
    }

    /// <summary>
    /// 当战斗结束 
    /// </summary>
    public static void EndBattle()
    {
        // Drops start their fly-out before the windows are removed. Then the level, hero and enemy
        // managers are disabled; GuideMgr stays enabled.
        RemoveDropLayer();
        UI.Controller.UIManager.RemoveAllWinExpect("Loading");
        GetLevelMgr().enabled = false;
        GetHeroCreateMgr().enabled = false;
        GetEnemyCreateMgr().enabled = false;
    }

    public static GameObject GetHomeBgObj()
    {
        return GetMgr()._homeBgObj;
    }

    /// <summary>
    /// The two backgrounds are toggled as a pair so that only one shows.
    /// </summary>
    public static void ChangeToHomeBg()
    {
		GetMgr()._fightBgObj.SetActive(false);
		GetMgr()._homeBgObj.SetActive(true);
    }

    public static void ChangeToFightBg()
    {
		GetMgr()._fightBgObj.SetActive(true);
		GetMgr()._homeBgObj.SetActive(false);
    }

    public static Transform[] GetLeftWalkPos()
    {
        return GetMgr()._leftWalkPos;
    }

    public static Transform[] GetRightWalkPos()
    {
        return GetMgr()._rightWalkPos;
    }

    public static Transform[] GetRightFightPos()
    {
        return GetMgr()._rightFightPos;
    }

    public static Transform[] GetLeftFightPos()
    {
        return GetMgr()._leftFightPos;
    }

    public static Transform[] GetBossHeroPos()
    {
        return GetMgr()._bossHeroPos;
    }

    public static Transform[] GetBossEnemyPos()
    {
        return GetMgr()._bossEnemyPos;
    }

    public static Transform[] GetHomeObjPos()
    {
        return GetMgr()._homeObjPos;
    }

    public static int[] GetLeftFightState()
    {
        return GetMgr()._leftFightState;
    }

    public static int[] GetRightFightState()
    {
        return GetMgr()._rightFightState;
    }


    public static CreateEnemyMgr GetEnemyCreateMgr()
    {
        return GetMgr()._ceMgr;
    }

    public static HeroCreateMgr GetHeroCreateMgr()
    {
        return GetMgr()._hcMgr;
    }

    public static LevelMgr GetLevelMgr()
    {
        return GetMgr()._lMgr;
    }

    public static HomeMgr GetHomeMgr()
    {
        return GetMgr()._hMgr;
    }

    public static GuideMgr GetGuideMgr() { return GetMgr()._gMgr; }

    public static Transform GetDropLayer()
    {
        return GetMgr()._dropLayer;
    }

    /// <summary>
    /// Returns the live list, so callers add and remove enemies on it directly.
    /// </summary>
    public static List<EnemyAI> GetFightEnemys()
    {
        return GetMgr()._enemyAIList;
    }

    public static void RemoveDropLayer()
    {
        // GetComponentsInChildren without the includeInactive flag skips inactive drops, so only
        // active items are told to fly.
        DropItemBehaviour[] items = GetDropLayer().GetComponentsInChildren<DropItemBehaviour>();
        foreach(DropItemBehaviour item in items)
        {
            item.startFlyItem();
        }
    }

}
