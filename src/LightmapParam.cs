/*
 * Holds a lightmap index and scale-offset as plain serialized data with no behavior.
 */
using UnityEngine;

public class LightmapParam : MonoBehaviour
{
    public int lightmapIndex;
    public Vector4 lightmapScaleOffset;
}
