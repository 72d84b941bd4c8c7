/*
 * Switches the scene between fight levels and home levels by loading level prefabs through
 * LevelObj under this transform. Home and friend entry store what to load, open a loading screen
 * and run delayloadHomeLevel_step1 and then step2 through delayed Invoke calls, moving the loading
 * bar at each stage. Fight entry runs delayEnterFight_step1 and step2 the same way.
 * EnterLevel(string) preloads the next fight level tilted, rotates this object with iTween, and
 * RotationEnd swaps it in. Step 2 reads the pending home name, hero list, ownership flag, like
 * count and friend id from shared fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using asset;
using Scene;
using Utils;

public class LevelMgr : MonoBehaviour
{
    const string _levelResPath = "LevelsPrefab/";
    LevelObj _currentLevelObj;
    LevelObj _preloadLevelObj;

    /// <summary>
    /// Starts true, so the first OnEnable loads the fight level for the player's current levelCard.
    /// Home loading sets it false before enabling this component.
    /// </summary>
    bool _isFightLevel = true;
    List<HeroData.HeroCell> _homeObjectList = null;
    /// <summary>
    /// HomeDataCfg key read by home step 2. When it is null, step 1 returns to the fight level
    /// instead.
    /// </summary>
    string _willLoadName;
    bool _isSelfHome = false;
    int _homeLikeCnt = 0;
    int _friendPID = 0;

    void OnEnable()
    {
        // OnEnable runs on every enable, and while _isFightLevel is true it loads the prefab named
        // by the current levelCard's sence entry.
        if (_isFightLevel)
        {
            NormalCopyConfigItem cfgItem = Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(GameDataMgr.PLAYER_DATA.levelCard);
            _currentLevelObj = new LevelObj();

            _currentLevelObj.ParentTransform = this.transform;
            _currentLevelObj.Load(_levelResPath + cfgItem.sence + ".prefab");
        }
    }

    void OnDisable()
    {
        // Disabling destroys the current level, so a later enable starts from an empty level.
        LoginOut();
    }

    public void EnterLevel(int level)
    {
        NormalCopyConfigItem cfgItem = Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(level);
        // An unknown level id does nothing. A known id enters the fight level named by its sence
        // field.
        if (cfgItem != null)
        {
            EnterLevel(cfgItem.sence);
        }
    }

    void delayloadHomeLevel_step1()
    {
        if (_willLoadName == null)
        {
            EnterFightLevel();
            LoadingController.SetSlider(1.0f);
            return;
        }



        // The battle is ended and the home manager disabled before the new home is built.
        GameFightMgr.EndBattle();
        GameFightMgr.GetHomeMgr().ChangeEnable(false, null, 0);
        LoadingController.SetSlider(0.3f);
        // The flag is cleared before enabling so that OnEnable does not load a fight prefab over
        // the home.
        _isFightLevel = false;
        this.enabled = true;
        LoadingController.SetSlider(0.45f);
        // Step 2 runs 0.3 s later, after the bar has reached 0.45.
        this.Invoke("delayloadHomeLevel_step2", 0.3f);
    }
    void delayloadHomeLevel_step2()
    {
        _currentLevelObj = new LevelObj();
        _currentLevelObj.ParentTransform = this.transform;
        _currentLevelObj.RotateAngel = 0f;
        // The home model prefab and its form come from the HomeDataCfg entry keyed by
        // _willLoadName.
        HomeDateConfigItem hCfgItem = Singleton<ConfigDataMgr>.getInstance().HomeDataCfg.GetDataByKey(_willLoadName);
        _currentLevelObj.Load("LevelsPrefab//Home/" + hCfgItem.model + ".prefab");
        // Form is 1-based in the config and 0-based here. For example, form 2 gives formIndex 1,
        // which puts the camera at x 87.11 with FOV 61 and the home background at x 100.
        int formIndex = hCfgItem.form - 1;
        GameFightMgr.GetHomeMgr().ChangeEnable(true, _homeObjectList, formIndex);
        LoadingController.SetSliderAdd(0.25f);

        // The hall controller is filled in before its window is created.
        UI.Controller.UIManager.GetControler<HomeHallWinController>().isSelfOrOtherHome = _isSelfHome;
        UI.Controller.UIManager.GetControler<HomeHallWinController>().otherPaise = _homeLikeCnt;
        UI.Controller.UIManager.GetControler<HomeHallWinController>().otherRoleId = _friendPID;

        UI.Controller.UIManager.CreateWin("HomeHallWin");
        // Your own home shows the bottom bar and the top window; a friend's home hides the bar and
        // skips the top window.
        if (_isSelfHome)
        {
            UI.Controller.UIManager.GetControler<MainBottomWinController>().HideBar = false;
            UI.Controller.UIManager.CreateWin("MainTopWin");   
        }
        else
        {
            UI.Controller.UIManager.GetControler<MainBottomWinController>().HideBar = true;
        }
        UI.Controller.UIManager.GetControler<MainBottomWinController>().ButtonType = "home";
        UI.Controller.UIManager.CreateWin("MainBottomWin");


      
        Camera cam = GameSceneManager.sceneCameraObj.GetComponent<Camera>();
        cam.transform.localPosition = new Vector3(-12.89f + formIndex*100, 14.6f, 13.4f);
        cam.transform.localRotation = Quaternion.Euler(new Vector3(28.4578f, 136.5249f, 0f));
        cam.fieldOfView = 59 + formIndex * 2;
        cam.farClipPlane = 5436.96f;

        // Each form sits 100 units further along x, matching the camera offset above.
        GameFightMgr.GetHomeBgObj().transform.localPosition = new Vector3((float)formIndex * 100f, 0f, 0f);

        GameFightMgr.ChangeToHomeBg();
    }
   

    public void EnterHomeLevel(string name, List<HeroData.HeroCell> cellList)
    {
        // Your own home resets the like count and friend id to 0.
        LoadingController.Open(LoadingType.FightToHome);
        _willLoadName = name;
        _homeObjectList = cellList;
        _isSelfHome = true;
        _homeLikeCnt = 0;
        _friendPID = 0;
        this.Invoke("delayloadHomeLevel_step1", 0.5f);
    }

    public void EnterNewHomeLevel(string name, List<HeroData.HeroCell> cellList)
    {
        // Unlike EnterHomeLevel, this uses the Fix loading type and disables the home manager
        // right away.
        LoadingController.Open(LoadingType.Fix);
        GameFightMgr.GetHomeMgr().ChangeEnable(false, null, 0);
        _willLoadName = name;
        _homeObjectList = cellList;
        _isSelfHome = true;
        _homeLikeCnt = 0;
        _friendPID = 0;
        this.Invoke("delayloadHomeLevel_step1", 0.5f);
    }
    public void EnterNewHomeLevel(string name)
    {
        // Uses the hero team currently selected in GameDataMgr.
        EnterNewHomeLevel(name, GameDataMgr.HERO_DATA_MGR.GetCurrentTeam());
    }

    public void EnterHomeLevel(string name)
    {
        EnterHomeLevel(name, GameDataMgr.HERO_DATA_MGR.GetCurrentTeam());
    }

    public void EnterFightLevel()
    {
        LoadingController.Open(LoadingType.HomeToFight);
        // Fight entry runs delayEnterFight_step1 after 0.2 s and step 2 after a further 0.2 s.
        this.Invoke("delayEnterFight_step1", 0.2f);
    }

    public void EnterFriendLevel(string name, List<HeroData.HeroCell> cellList, int homeLike = 0, int fPID = 0)
    {
        // A friend's home keeps the given like count and friend id for the hall window.
        LoadingController.Open(LoadingType.HomeToFriend);
        GameFightMgr.GetHomeMgr().ChangeEnable(false, null, 0);
        _willLoadName = name;
        _homeObjectList = cellList;
        _isSelfHome = false;
        _homeLikeCnt = homeLike;
        _friendPID = fPID;
        this.Invoke("delayloadHomeLevel_step1", 0.5f);
    }

    void delayEnterFight_step1()
    {
        LoadingController.SetSliderAdd(0.25f);
        // The battle is ended and the home manager disabled before the camera is moved back.
        GameFightMgr.EndBattle();

        _isFightLevel = true;
        GameFightMgr.GetHomeMgr().ChangeEnable(false, null, 0);

        this.Invoke("delayEnterFight_step2", 0.2f);
    }
    void delayEnterFight_step2()
    {
        Camera cam = GameSceneManager.sceneCameraObj.GetComponent<Camera>();
        cam.transform.localPosition = new Vector3(-0.08f, 62.81f, 61.24f);
        cam.transform.localRotation = Quaternion.Euler(new Vector3(-2.885101f, 180f, 0f));
        cam.farClipPlane = 310f;

        GameFightMgr.ChangeToFightBg();
        LoadingController.SetSliderAdd(0.25f);
        // Battle AI restarts only after the fight camera and background are in place.
        GameFightMgr.StartBattleAI();
    }

    public void LoginOut()
    {
        // Only the current level is destroyed; a preloaded level is not touched here.
        if (_currentLevelObj != null)
        {
            _currentLevelObj.destory();
            _currentLevelObj = null;
        }
    }

    public void EnterLevel(string name)
    {
        // Clicks stay blocked and enemies, hero creation and the battle window stay hidden until
        // RotationEnd undoes this.
        UIEventListener.CanClick = false;
        GameFightMgr.GetEnemyCreateMgr().KillAllEnemy(true);

        GameFightMgr.GetEnemyCreateMgr().gameObject.SetActive(false);
        GameFightMgr.GetHeroCreateMgr().gameObject.SetActive(false);

        UI.Controller.UIManager.GetControler<NormalBattleWinController>().HideWin();

        _preloadLevelObj = new LevelObj();
        _preloadLevelObj.ParentTransform = this.transform;
        // The new level is tilted -38 on x while this object turns to +38 over 2 s. When the turn
        // ends, the new level's world tilt is 38 - 38 = 0.
        _preloadLevelObj.RotateAngel = -38f;
        _preloadLevelObj.Load(_levelResPath + name + ".prefab");

        Hashtable hash = new Hashtable();
        hash.Clear();
        hash.Add("time", 2f);
        hash.Add("x", 38);
        hash.Add("islocal", true);
		hash.Add("easetype", iTween.EaseType.easeOutExpo);
		// iTween calls RotationEnd on this object when the rotation finishes.
		hash.Add("oncomplete", "RotationEnd");
		hash.Add("oncompletetarget", this.gameObject);
		iTween.RotateTo(this.gameObject, hash);
    }
    public void RotationEnd()
    {
        // The old level is destroyed and the preloaded one becomes current. Both rotations are
        // then zeroed so the new level stays flat at rest.
        _currentLevelObj.destory();
        _currentLevelObj = null;
        _currentLevelObj = _preloadLevelObj;
        _preloadLevelObj = null;

        _currentLevelObj.LevelModel.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        this.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        GameFightMgr.GetEnemyCreateMgr().gameObject.SetActive(true);
        GameFightMgr.GetHeroCreateMgr().gameObject.SetActive(true);

        UI.Controller.UIManager.GetControler<NormalBattleWinController>().ShowWin();
        GameFightMgr.GetEnemyCreateMgr().StopCreate = false;

        UIEventListener.CanClick = true;
    }

    void Update()
    {
    }
}
