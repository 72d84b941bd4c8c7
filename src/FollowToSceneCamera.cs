/*
 * Each frame copies camera_tf's position onto this object and does nothing while it is unassigned.
 */
using UnityEngine;

public class FollowToSceneCamera : MonoBehaviour
{
    public Transform camera_tf;
    void Update()
    {
        if (camera_tf == null)
            return;
        this.transform.position = camera_tf.position;
    }
}
