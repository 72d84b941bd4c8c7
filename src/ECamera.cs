/*
 * Pairs a Camera with a flag marking it as a GUI camera, serializable by Unity.
 */
using System;

using UnityEngine;

/// <summary>
/// 相机类 记录目标相机组件和是否是GUI相机类型
/// </summary>
[Serializable]
public class ECamera
{
    public Camera camera;
    public bool guiCamera;

    public ECamera(Camera cam, bool gui)
    {
        this.camera = cam;
        this.guiCamera = gui;
    }
}
