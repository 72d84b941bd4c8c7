/*
 * Lays out a UIGrid's children on a circle of radius R instead of in rows. Child i goes at
 * startAngle + i * angle degrees, with 0 at +y and angles turning toward +x, and each child keeps
 * its z.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRoundGrid : UIGrid
{
    public float startAngle;
    public float R = 100f;
    public float angle = 90f;

    protected override void ResetPosition(List<Transform> list)
    {
        // Disable the reposition flag
        mReposition = false;

        float fTempAngle = 0;

        for (int i = 0, imax = list.Count; i < imax; ++i)
        {
            Transform t = list[i];

            Vector3 v = t.localPosition;
            float z = v.z;

            // With startAngle 0, angle 90 and R 100, the children land at (0,100), (100,0),
            // (0,-100) and (-100,0).
            fTempAngle = Mathf.PI * ((startAngle + i * angle) / 180f);
            // Calcualte the position
            float x = Mathf.Sin(fTempAngle) * R;
            float y = Mathf.Cos(fTempAngle) * R;

            // Reposition the item
            v = new Vector3(x, y, z);

            // Animate the ite
            if (animateSmoothly && Application.isPlaying)
            {
                SpringPosition sp = SpringPosition.Begin(t.gameObject, v, 15f);
                sp.updateScrollView = true;
                sp.ignoreTimeScale = true;
            }
            else
            {
                t.localPosition = v;
            }
        }
    }
}
