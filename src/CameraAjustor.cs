using UnityEngine;

/// <summary>
/// Marks a camera that StartUpScene keeps fitted to the screen. With no screen to fit (the host draws
/// no frames) it has nothing to do.
/// </summary>
public class CameraAjustor : MonoBehaviour
{
}
