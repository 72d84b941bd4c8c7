using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on a list's grid. NewCellsBox adds an empty box (a UIWidget) for one cell; UpdateCells puts
/// a copy of the cell template in each box that has none and calls onShowItem(box, index, cell).
/// The template is the grid's child "cell", kept hidden.
/// </summary>
public class UIGridCellMgr : MonoBehaviour
{
    public Action<GameObject, int, GameObject> onShowItem;

    private readonly List<UIWidget> _boxes = new List<UIWidget>();
    private GameObject _template;

    public GameObject Go
    {
        get { return gameObject; }
    }

    public UIGrid Grid
    {
        get { return GetComponent<UIGrid>(); }
    }

    public UIWidget NewCellsBox(GameObject parent, int width = 100, int height = 100)
    {
        GameObject box = new GameObject("box" + _boxes.Count);
        box.transform.parent = parent.transform;
        box.transform.localPosition = Vector3.zero;
        box.transform.localScale = Vector3.one;
        UIWidget widget = box.AddComponent<UIWidget>();
        widget.width = width;
        widget.height = height;
        _boxes.Add(widget);
        return widget;
    }

    public void ClearCells()
    {
        foreach (UIWidget box in _boxes)
        {
            if (box != null)
            {
                NGUITools.Destroy(box.gameObject);
            }
        }
        _boxes.Clear();
    }

    public void UpdateCells()
    {
        for (int i = 0; i < _boxes.Count; i++)
        {
            ShowBox(i);
        }
    }

    /// <summary>A box that came into view without its cell gets one at the end of the frame, as the scroll list fills it.</summary>
    void LateUpdate()
    {
        for (int i = 0; i < _boxes.Count; i++)
        {
            if (_boxes[i] != null && _boxes[i].transform.childCount == 0)
            {
                ShowBox(i);
            }
        }
    }

    private void ShowBox(int i)
    {
        Transform box = _boxes[i].transform;
        GameObject cell = box.childCount > 0 ? box.GetChild(0).gameObject : NewCell(box.gameObject);
        if (onShowItem != null)
        {
            onShowItem(box.gameObject, i, cell);
        }
    }

    /// <summary>
    /// Springs the scroll view (the grid's parent) so the box at index comes to its top.
    /// </summary>
    public void ScrollCellToIndex(int index, int columns, int strength)
    {
        if (index < 0 || index >= _boxes.Count)
        {
            return;
        }
        Transform view = transform.parent;
        Vector3 pos = view.localPosition;
        SpringPosition.Begin(view.gameObject, new Vector3(pos.x, -_boxes[index].transform.localPosition.y, pos.z), strength);
    }

    private GameObject NewCell(GameObject box)
    {
        if (_template == null)
        {
            Transform t = transform.Find("cell");
            _template = t != null ? t.gameObject : new GameObject("cell");
            _template.transform.parent = transform;
            _template.SetActive(false);
        }
        GameObject cell = NGUITools.AddChild(box, _template);
        cell.name = "cell";
        cell.SetActive(true);
        return cell;
    }
}
