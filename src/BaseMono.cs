using UnityEngine;

/// <summary>
/// Base of the window scripts: Awake calls ReplaceAwake, and paths are looked up from this object.
/// </summary>
public class BaseMono : MonoBehaviour
{
    protected void Awake()
    {
        ReplaceAwake();
    }

    protected virtual void ReplaceAwake()
    {
    }

    public Transform FindTransform(string path)
    {
        return transform.Find(path);
    }

    public GameObject FindGameObject(string path)
    {
        Transform t = transform.Find(path);
        return t != null ? t.gameObject : null;
    }

    public T FindComponent<T>(string path) where T : Component
    {
        Transform t = transform.Find(path);
        return t != null ? t.GetComponent<T>() : null;
    }

    /// <summary>
    /// Rebuilds the list with count cells under the grid, shows them and, when resetPosition is set,
    /// scrolls back to the start.
    /// </summary>
    public void ResetList(UIGridCellMgr cellMgr, UIScrollView scrollView, int count, bool resetPosition = false)
    {
        cellMgr.ClearCells();
        for (int i = 0; i < count; i++)
        {
            cellMgr.NewCellsBox(cellMgr.Grid.gameObject);
        }
        cellMgr.Grid.Reposition();
        cellMgr.UpdateCells();
        if (resetPosition)
        {
            scrollView.ResetPosition();
        }
    }
}
