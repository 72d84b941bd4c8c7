/*
 * Boots the game from the first scene. Awake finds or creates the persistent "Listener" and
 * "Singleton" objects, keeps a single UI root, adds CameraAjustor to the scene and UI cameras,
 * publishes the UI camera to GameSceneManager and shows the VersionUpdate child. Nothing else runs
 * until StartUp is called: it finds or creates the persistent ApplicationMgr, initialises the SDK
 * and sets step 1. From then on, Update waits for ApplicationMgr._bInitOK, then preloads common
 * resources (step 2) and opens the "Waiting" window once preloading completes (step 3). Until init
 * is done, it shows loading tips chosen by ApplicationMgr.InitOkStep.
 */
namespace Scene
{
    using asset;
    using customerPath;
    using sdk;
    using UI.Controller;
    using UnityEngine;
    using Utils;

    public class StartUpScene : BaseScene
    {
        private bool _bStartUp;
        private Animation _denglujiemain;
        /// <summary>
        /// Stays 0 until StartUp sets it to 1. Update then moves it to 2 and then 3. Step 3 has no
        /// branch, so the sequence ends there.
        /// </summary>
        private int _startUpStep;
        private readonly float _shipMoveSpeed = 1f;
        private readonly float _birdFlySpeed = 1f;
        private ApplicationMgr _applicationMgr;

        /// <summary>
        /// Each of these objects is looked up by name before it is created, so entering this scene
        /// again reuses the existing persistent objects.
        /// </summary>
        private void Awake()
        {
            FollowToSceneCamera followCamera = null;
            GameObject listenerObj = GameObject.Find("Listener");
            if (listenerObj == null)
            {
                listenerObj = new GameObject("Listener");
                listenerObj.AddComponent<AudioListener>();
                followCamera = listenerObj.AddComponent<FollowToSceneCamera>();
                DontDestroyOnLoad(listenerObj);
            }
            else
            {
                followCamera = listenerObj.GetComponent<FollowToSceneCamera>();
            }
            GameObject singletonObj = GameObject.Find("Singleton");
            if (singletonObj == null)
            {
                singletonObj = new GameObject("Singleton");
                singletonObj.transform.position = new Vector3();
            }
            DontDestroyOnLoad(singletonObj);
            this.DestroyUnUsedUIRoot();
            GameObject sceneCameraObj = GameObject.Find("Scene/Cameras/SceneCamera");
            // CameraAjustor is added only when the camera lacks one. The listener's camera_tf is
            // therefore set only on that first pass, which keeps cameras from collecting duplicate
            // components.
            if ((sceneCameraObj && (sceneCameraObj != null)) && (sceneCameraObj.GetComponent<CameraAjustor>() == null))
            {
                sceneCameraObj.AddComponent<CameraAjustor>();
                followCamera.camera_tf = sceneCameraObj.transform;
            }
            GameObject uiCameraObj = GameObject.Find("UIRoot/UICamera");
            if ((uiCameraObj && (uiCameraObj != null)) && (uiCameraObj.GetComponent<CameraAjustor>() == null))
            {
                uiCameraObj.SetActive(true);
                uiCameraObj.AddComponent<CameraAjustor>();
            }
            GameSceneManager.uiCameraObj = uiCameraObj;
            base.transform.Find("VersionUpdate").gameObject.SetActive(true);
        }

        /// <summary>
        /// Keeps the first object tagged "uiroot" alive across scene loads and destroys every other
        /// one. If there are none, nothing happens.
        /// </summary>
        private void DestroyUnUsedUIRoot()
        {
            GameObject[] objArray = GameObject.FindGameObjectsWithTag("uiroot");
            int length = objArray.Length;
            if (length >= 1)
            {
                DontDestroyOnLoad(objArray[0]);
            }
            if (length >= 2)
            {
                for (int i = 1; i < length; i++)
                {
                    Destroy(objArray[i]);
                }
            }
        }

        private void OnGUI()
        {
        }

        /// <summary>
        /// Left empty: the base scene setup runs from StartUp through base.Start instead.
        /// </summary>
        private void Start()
        {
        }

        public void StartUp()
        {
            this._bStartUp = true;
            GameObject appMgrObj = GameObject.Find("ApplicationMgr");
            if (appMgrObj == null)
            {
                appMgrObj = new GameObject("ApplicationMgr");
                this._applicationMgr = appMgrObj.AddComponent<ApplicationMgr>();
                appMgrObj.transform.position = new Vector3();
            }
            else
            {
                this._applicationMgr = appMgrObj.GetComponent<ApplicationMgr>();
            }
            DontDestroyOnLoad(appMgrObj);
            BaseScene currentScene = Singleton<GameSceneManager>.getInstance().SceneMono;
            // This runs when the scene manager's current scene is missing or is some other type.
            // It then calls sceneLoadCompleteAndInit("DeffenseScene") with a default SceneConfig.
            if ((currentScene == null) || !(currentScene is StartUpScene))
            {
                Singleton<GameSceneManager>.getInstance().sceneLoadCompleteAndInit("DeffenseScene", new SceneConfig());
            }
            Singleton<SDKManager>.getInstance().init();
            base.Start();
            this._startUpStep = 1;
        }

        private void StartUp_step2()
        {
            this._startUpStep = 2;
            AssetManager.PreLoadCommonResources();
        }

        private void StartUp_step3()
        {
            this._startUpStep = 3;
            UIManager.CreateWin("Waiting", false, null, false);
            Debug.Log("Start up scene is started");
        }

        public override void Update()
        {
            // Until StartUp sets this flag, Update does nothing, not even base.Update.
            if (this._bStartUp)
            {
                base.Update();
                if (ApplicationMgr._bInitOK)
                {
                    // At most one step advances per frame. Step 2 only moves on once
                    // AssetManager.IsPreLoadComplete reports true.
                    if (this._startUpStep == 1)
                    {
                        this.StartUp_step2();
                    }
                    else if ((this._startUpStep == 2) && AssetManager.IsPreLoadComplete())
                    {
                        this.StartUp_step3();
                        // The preference defaults to "0" and is set to "1" here, so this block
                        // runs only the first time through on a device.
                        if (PlayerPrefs.GetString("IsCGPlayed", "0") == "0")
                        {
                            PlayerPrefs.SetString("IsCGPlayed", "1");
                            IPath.getPlatformName();
                        }
                    }
                }
                int initOkStep = this._applicationMgr.InitOkStep;
                // The value -1 suppresses every tip. Among the other values, only 1, 4 and 5
                // change the tip text.
                if (!ApplicationMgr._bInitOK && (initOkStep != -1))
                {
                    if (initOkStep == 1)
                    {
                        float configLoadProcess = Singleton<ConfigDataMgr>.getInstance().GetConfigLoadProcess();
                        // For example, a config progress of 0.437 becomes FloorToInt(43.7) = 43,
                        // and "43" is formatted into the "initingLoadXml" text.
                        string tip = GameText.Format("initingLoadXml", new object[] { Mathf.FloorToInt(configLoadProcess * 100f).ToString() });
                        UtilTools.SetServerListTip(tip, configLoadProcess);
                    }
                    else if (initOkStep == 4)
                    {
                        // Steps 4 and 5 pass -1 in place of a progress fraction.
                        UtilTools.SetServerListTip(GameText.GetStr("loadingServerList"), -1f);
                    }
                    else if (initOkStep == 5)
                    {
                        UtilTools.SetServerListTip(GameText.GetStr("loadingNotice"), -1f);
                    }
                }
            }
        }
    }
}
