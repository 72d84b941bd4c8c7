/*
 * Loads one level prefab asynchronously through AssetManager and instantiates it under
 * ParentTransform, tilted by RotateAngel on the x axis. The whole instance goes on the Ground
 * layer and the loading bar moves to full. Callers set ParentTransform and RotateAngel before
 * calling Load. destory removes the instance and clears both references.
 */
using System;
using UnityEngine;
using Utils;
using task;
using asset;
using Scene;

public class LevelObj
{
    public bool isLoading = false;
    public GameObject LevelModel;
    public float RotateAngel = 0f;
    public Transform ParentTransform;

    public void Load(string levelStr)
    {
        
        // Scene lightmaps are cleared before the new level is requested.
        LightmapSettings.lightmaps = new LightmapData[] { };
        Singleton<AssetManager>.getInstance().loadAssetAsync(levelStr, delegate(bool manual, TaskBase currentTask)
        {
            // The bundle reference count is lowered as soon as loading finishes, before the asset
            // is read from the manager.
            Singleton<AssetManager>.getInstance().minusAssetbundleRefCount(levelStr);

            UnityEngine.Object asset = Singleton<AssetManager>.getInstance().getAsset(levelStr);
            // On a missing asset or a failed instantiate, LevelModel stays null and the loading
            // slider is still moved to 1.0.
            if (asset == null)
            {
                LoadingController.SetSlider(1.0f);
                return;
            }

            LevelModel = UnityEngine.Object.Instantiate(asset) as GameObject;
            if (LevelModel == null)
            {
                LoadingController.SetSlider(1.0f);
                return;
            }

            LevelModel.transform.parent = ParentTransform;
            LevelModel.transform.localRotation = Quaternion.Euler(RotateAngel, 0f, 0f);
            UtilTools.SetLayerRecursive(LevelModel, LayerMask.NameToLayer("Ground"));
            LoadingController.SetSlider(1.0f);
        }
        );

    }

    public void destory()
    {
        if (LevelModel != null)
        {
            UnityEngine.Object.DestroyObject(LevelModel);
        }
        ParentTransform = null;
        LevelModel = null;
    }
}
