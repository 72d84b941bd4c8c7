// Stand-in for NGUI's layout and scene pieces (UIGrid, UIScrollView, UIWrapContent, UIPanel, UIRoot,
// UICamera, NGUITools) and the HUD Text add-on's UIFollowTarget. The grid really places its children;
// the rest only hold what the scripts set.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly;
    protected bool mReposition;

    protected virtual void Start() { Reposition(); }

    protected virtual void Update() { if (mReposition) Reposition(); }

    /// <summary>Places the active children, in child order, cell by cell from (0,0): rightwards then
    /// down, maxPerLine to a line (0: one line).</summary>
    public virtual void Reposition()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        ResetPosition(list);
    }

    protected virtual void ResetPosition(List<Transform> list)
    {
        mReposition = false;
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            Vector3 pos = new Vector3(cellWidth * x, -cellHeight * y, z);
            if (animateSmoothly && Application.isPlaying) SpringPosition.Begin(t.gameObject, pos, 15f);
            else t.localPosition = pos;
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

public class UIScrollView : MonoBehaviour
{
    /// <summary>Scrolls back to the start; with nothing clipped there is nothing to move.</summary>
    public void ResetPosition() { }
}

public class UIWrapContent : MonoBehaviour { }

public class UIPanel : UIRect
{
    public int depth;
}

public class UIRoot : MonoBehaviour { }

public class UICamera : MonoBehaviour { }

public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera uiCamera;
}

public static class NGUITools
{
    /// <summary>A copy of the prefab placed under the parent at its origin, unrotated, at scale 1.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        Attach(parent, go);
        return go;
    }

    static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null) return;
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.Euler(0f, 0f, 0f);
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    /// <summary>A destroyed GameObject leaves its parent at once, so the parent's child count drops now.</summary>
    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }
}
