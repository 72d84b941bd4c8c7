/*
 * On start, calls the asset manager's regularlyClearAssets and, one second later, asks the scene
 * manager to switch to the static TargetScene, which starts as "mainScene".
 */
namespace Scene
{
    using UnityEngine;
    using Utils;

    public class LoadingScene : BaseScene
    {
        private void Awake()
        {
        }

        public void changeToTargetScene()
        {
            if (!string.IsNullOrEmpty(TargetScene))
            {
                Singleton<GameSceneManager>.getInstance().ChangeToSceneImpl(TargetScene);
            }
        }

        public static ELoadingType _eType;

        public override void Start()
        {
            base.Start();
            Singleton<asset.AssetManager>.getInstance().regularlyClearAssets();
            // Invoke finds the method by its name string, so renaming changeToTargetScene breaks
            // the switch without a compile error; an empty TargetScene makes the call do nothing.
            base.Invoke("changeToTargetScene", 1f);
        }

        public static string TargetScene = "mainScene";

        public override void Update()
        {
            base.Update();
        }
    }
}
