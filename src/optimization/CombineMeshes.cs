/*
 * At Start, merges every mesh under this object into one mesh on the object itself and hides the
 * source objects, so the group is drawn as a single mesh with one material. The object is then
 * flagged static, and the check at the top skips the merge whenever that flag is already set.
 */
using System;
using UnityEngine;

namespace optimization
{
    public class CombineMeshes : MonoBehaviour
    {
        void Start()
        {
			if (gameObject.isStatic == true) {
				return ;
			}
			
            MeshFilter mf = GetComponent<MeshFilter>();
            if (mf == null)
            {
                gameObject.AddComponent<MeshFilter>();
            }

            MeshRenderer mr = GetComponent<MeshRenderer>();
            if (mr == null)
            {
                gameObject.AddComponent<MeshRenderer>();
            }


            // This includes the object's own MeshFilter, so its mesh is merged too and the loop
            // deactivates the object itself, which is why it is reactivated at the end.
            MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
            CombineInstance[] combine = new CombineInstance[meshFilters.Length];


            Material[] mats = new Material[1];


            for (int i = 0; i < meshFilters.Length; i++)
            {
                MeshRenderer childRenderer = meshFilters[i].GetComponent<MeshRenderer>();
                if (childRenderer != null)
                {
                    // There is only one slot, so the material of the last child that has a
                    // renderer wins and every merged part is drawn with it.
                    mats[0] = childRenderer.sharedMaterial;
                }
                combine[i].mesh = meshFilters[i].sharedMesh;
                // Multiplying the parent's world-to-local matrix by the child's local-to-world
                // matrix places the child's vertices in this object's local space.
                combine[i].transform = transform.worldToLocalMatrix * meshFilters[i].transform.localToWorldMatrix;
                meshFilters[i].gameObject.SetActive(false);
            }

            transform.GetComponent<MeshFilter>().mesh = new Mesh();

            try
            {
                transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine, true);
            }
            catch (Exception e)
            {
				Debug.LogError(e.Message);
            }

            transform.GetComponent<MeshRenderer>().sharedMaterials = mats;

            transform.gameObject.SetActive(true);
			transform.gameObject.isStatic = true;		
        }
    }
}
