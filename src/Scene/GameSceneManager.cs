namespace Scene
{
    using UnityEngine;
    using Utils;

    /// <summary>
    /// The current scene: its name, scene script and cameras, and the background music. The
    /// game has one scene object, "Scene"; changing scene registers the new name on it.
    /// </summary>
    public class GameSceneManager : Singleton<GameSceneManager>
    {
        public static GameObject sceneCameraObj;
        public static GameObject uiCameraObj { get; set; }
        public static string sCurSenceName;

        public BaseScene SceneMono;
        private AudioSource _bgm;

        public void sceneLoadCompleteAndInit(string sceneName, SceneConfig config)
        {
            sCurSenceName = sceneName;
            GameObject scene = GameObject.Find("Scene");
            if (scene != null)
            {
                SceneMono = scene.GetComponent<BaseScene>();
            }
            sceneCameraObj = GameObject.Find("Scene/Cameras/SceneCamera");
        }

        public void ChangeToSceneImpl(string sceneName)
        {
            SceneConfig config = new SceneConfig();
            config.sceneName = sceneName;
            sceneLoadCompleteAndInit(sceneName, config);
        }

        /// <summary>The music player, on the "Listener" object that StartUpScene keeps.</summary>
        public AudioSource GetBGM()
        {
            if (_bgm == null)
            {
                GameObject listener = GameObject.Find("Listener");
                if (listener == null)
                {
                    listener = new GameObject("Listener");
                    Object.DontDestroyOnLoad(listener);
                }
                _bgm = listener.GetComponent<AudioSource>();
                if (_bgm == null)
                {
                    _bgm = listener.AddComponent<AudioSource>();
                }
            }
            return _bgm;
        }

        public void ChangeBGM(string path)
        {
            GetBGM().Play();
        }
    }
}
