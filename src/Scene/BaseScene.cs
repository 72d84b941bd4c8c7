namespace Scene
{
    using UnityEngine;
    using Utils;

    /// <summary>
    /// Base of the scene scripts. Start makes this the current scene of GameSceneManager; the scenes
    /// call it from their own Start (StartUpScene from StartUp).
    /// </summary>
    public class BaseScene : MonoBehaviour
    {
        public virtual void Start()
        {
            GameSceneManager manager = Singleton<GameSceneManager>.getInstance();
            manager.SceneMono = this;
            Transform camera = base.transform.Find("Cameras/SceneCamera");
            if (camera != null)
            {
                GameSceneManager.sceneCameraObj = camera.gameObject;
            }
        }

        public virtual void Update()
        {
        }
    }
}
