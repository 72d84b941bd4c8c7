/*
 * On Awake, merges all skinned meshes under this object into one SkinnedMeshRenderer on the object
 * itself. Each source mesh adds one combine entry per submesh, and the bone lists are joined in
 * renderer order. Source objects other than this one are turned off. The result uses one material
 * slot and fixed local bounds, and it sets updateWhenOffscreen.
 */
using UnityEngine;
using System.Collections.Generic;

namespace optimization
{
    public class CombineBoneMeshes : MonoBehaviour
    {
        void Awake()
        {
            // Includes a renderer on this object itself; GetComponentsInChildren skips inactive
            // children by default.
            SkinnedMeshRenderer[] smr = GetComponentsInChildren<SkinnedMeshRenderer>();

            if (smr.Length > 0)
            {
                List<CombineInstance> ci = new List<CombineInstance>();
                List<Transform> bones = new List<Transform>();
                // A single slot that the loop below overwrites, so the last material of the last
                // renderer is the one used.
                Material[] materials = new Material[1];

                // A fixed box 2 units wide, centred one unit up, used as localBounds instead of
                // bounds taken from the meshes.
                Bounds bounds = new Bounds(new Vector3(0, 1, 0), new Vector3(2, 2, 2));

                for (int i = 0; i < smr.Length; i++)
                {
                    SkinnedMeshRenderer m = smr[i];

                    if (m == null)
                        continue;

                    for (int mi = 0; mi < m.materials.Length; mi++)
                    {
                        materials[0] = m.materials[mi];
                    }

                    for (int sub = 0; sub < m.sharedMesh.subMeshCount; sub++)
                    {
                        CombineInstance combineInstance = new CombineInstance();
                        // Each submesh becomes its own entry, so a mesh with 3 submeshes adds 3
                        // entries.
                        combineInstance.mesh = m.sharedMesh;
                        combineInstance.subMeshIndex = sub;
                        ci.Add(combineInstance);
                    }

                    foreach (Transform bone in m.bones)
                    {
                        // Bones from every renderer are appended in order, and duplicates are
                        // kept.
                        bones.Add(bone);
                    }

                    // Source objects other than this one are deactivated so that only the combined renderer draws.
                    if (m.gameObject != gameObject)
                        m.gameObject.SetActive(false);
                }

                {
                    // An existing renderer on this object is reused. It was also one of the
                    // sources, so its mesh is replaced by the combined one.
                    SkinnedMeshRenderer smr1 = gameObject.GetComponent<SkinnedMeshRenderer>();
                    if (smr1 == null)
                        smr1 = gameObject.AddComponent<SkinnedMeshRenderer>();

                    smr1.sharedMesh = new Mesh();
                    // mergeSubMeshes true gives one submesh to match the single material;
                    // useMatrices false leaves each mesh's vertices in their own space.
                    smr1.sharedMesh.CombineMeshes(ci.ToArray(), true, false);
                    // Throws if none of the renderers had any bones.
                    smr1.rootBone = bones[0];
                    smr1.bones = bones.ToArray();
                    smr1.materials = materials;
                    smr1.localBounds = bounds;
                    smr1.updateWhenOffscreen = true;
                }
            }
        }
    }
}
