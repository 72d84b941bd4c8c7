/*
 * Defines scene data: a loading type, per-scene config values, base component kinds, and a
 * back-scene record holding a name, a GameObject and a BaseScene.
 */
using UnityEngine;

namespace Scene
{
	public enum ELoadingType
	{
		eLogin2Main
	}

	public struct SceneConfig
	{
		public string sceneName;

		public int nType;

		public int nOpenType;

		public int battleScene;

		public string sHttp;

		public int nVersion;
	}

	public enum eBaseCompent
	{
		Cameras,
		UIRoot,
		Lights,
		World,
		DynamicObjects
	}

	public struct BackSceneData
	{
		public string backSceneName;

		public GameObject backScene;

		public BaseScene backSceneMono;
	}
}
