/*
 * Shows a grid of ICON_NUM family icons and marks the one equal to the controller's SelectId. On a
 * click it records the new id, broadcasts it through UPDATE_FAMILY_ICON under the key "iconId" and
 * closes the window. Each cell stores its 0-based index in ComponentData, and every conversion to
 * an icon id adds 1.
 */
using UnityEngine;
using MyExtensionMethod;
using Utils;
using LitJson;

public class FamilyChangeIconMono : BaseMono
{
    const int ICON_NUM = 24;
    FamilyChangeIconController _ctrl;
    GameObject _closeBtn;
    UIScrollView _scrollView;
    UIGridCellMgr _cellMgr;
    GameObject _selectItem;
    protected override void ReplaceAwake()
    {
        _ctrl =UI.Controller.UIManager.GetControler<FamilyChangeIconController>();
        _closeBtn = FindGameObject("Container/closeBtn");
        _scrollView = this.FindComponent<UIScrollView>("Container/ScrollView");
        _cellMgr = this.FindComponent<UIGridCellMgr>("Container/ScrollView/Grid");
        _cellMgr.onShowItem = OnShowItem;
    }

    void Start()
    {
        _ctrl.SetScrollViewRenderQueue(_scrollView.gameObject);
        UIEventListener.Get(_closeBtn).onClick = _ctrl.ToBack;
        UpdateWin();
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    public void UpdateWin()
    {
        // The grid manager's onShowItem callback, set in ReplaceAwake, fills each of the ICON_NUM
        // cells.
        ResetList(_cellMgr, _scrollView, ICON_NUM);
    }

    /// <summary>
    /// Index 0 shows sprite "1". With SelectId 5, the cell at index 4 gets its select child turned
    /// on and is kept in _selectItem, so a later click can turn it off.
    /// </summary>
    void OnShowItem(GameObject cellbox, int index, GameObject cell)
    {
        Transform is_cell = cell.transform;
        UISprite head = is_cell.Find<UISprite>("head");
        head.spriteName = (index + 1).ToString();

        bool isOn= index+1 == _ctrl.SelectId;
        SetSelect(cell, isOn);

        if (isOn)
        {
            _selectItem = cell;
        }
        ComponentData.Get(cell).Id = index;
        UIEventListener.Get(cell).onClick = OnSelectHandler;
    }

    /// <summary>
    /// The previous highlight is cleared first so only one cell shows select. For example, clicking
    /// the cell at index 9 sets SelectId to 10.
    /// </summary>
    void OnSelectHandler(GameObject go)
    {
        int sId = ComponentData.Get(go).Id+1;
        if (_selectItem!= null)
        {
            SetSelect(_selectItem, false);
        }
        _selectItem = go;
        _ctrl.SelectId = sId;
        SetSelect(go, true);
        SetSure();
    }

    void SetSure()
    {
        EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
        args.AddArg("iconId", _ctrl.SelectId);
        EventManager.EventSystem.CallEvent(EventManager.EventID.UPDATE_FAMILY_ICON, args); // 转发到家族头像上

        // The event is raised before the window closes, so listeners get the new id while this
        // controller still holds it.
        _ctrl.ToBack(null);
    }

    void SetSelect(GameObject go,bool isSelect)
    {
        GameObject select = go.transform.Find<GameObject>("select");
        select.SetActive(isSelect);
    }

    public void DestoryCallBack()
    {
    }



}
