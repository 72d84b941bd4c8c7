/*
 * Fills a scroll grid with 66 selectable player-icon cells and lets the player pick one. On wake
 * it looks up its controller and widgets, then builds the grid. The grid manager calls OnShowItem
 * for each cell, which tags the cell with its index and paints the icon. Clicking a cell writes
 * the new icon name into player data, repaints every cell so the highlight moves, and posts the
 * choice with no reply handler. Clicking either background refreshes the settings window's head
 * image and the top bar, then closes.
 */
using UnityEngine;
using UI.Controller;
using UI.Manager;
using LitJson;
using System.Collections.Generic;
using MyExtensionMethod;

public class ChangeIconWinMono : BaseMono
{
    const string _container = "Container";


    ChangeIconWinController _controller;

    GameObject _iconList;
    GameObject _scrollView;
    UIGridCellMgr _cellMgr;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    void findObject()
    {
        _controller = (ChangeIconWinController)UI.Controller.UIManager.GetControler(EnumDef.UINames.ChangeIconWin);

        _iconList = FindGameObject("Container/FormList/scrollview/Container");
        _scrollView = FindGameObject("Container/FormList/scrollview");
        _cellMgr = _iconList.GetComponent<UIGridCellMgr>();
        _cellMgr.onShowItem = OnShowItem;
        _controller.SetScrollViewRenderQueue(_scrollView);

        UIEventListener.Get(FindGameObject("Container/bg")).onClick = OnClickBack;
        UIEventListener.Get(FindGameObject("Container/FormList/bg")).onClick = OnClickBack;
    }

    /// <summary>
    /// The settings window may not be open, so its head image is updated only when its controller
    /// is found. The top bar is refreshed in either case before this window closes.
    /// </summary>
    private void OnClickBack(GameObject sender)
    {
        UserSetWinController controller = UI.Controller.UIManager.GetControler<UserSetWinController>();
        if (controller != null)
        {
            controller.monoComponent.headImg.spriteName = GameDataMgr.PLAYER_DATA.Icon;
        }
        UI.Controller.UIManager.GetControler<MainTopWinController>().UpdateWin();
        _controller.GoBack();
    }

    public void OnShowItem(GameObject itemBox, int nIndex, GameObject item)
    {
        // The index stored in the tag is what OnClickIconCell reads back to rebuild the same
        // sprite name.
        ComponentData.Get(item).Tag = nIndex;
        UIEventListener.Get(item).onClick = OnClickIconCell;
        UpdateIconCell(item, nIndex);
    }

    public void UpdateIconList()
    {
        int itemWidth = 200;
        int itemHeight = 175;

        _cellMgr.ClearCells();
        // Creates exactly 66 boxes of 200 by 175. Grid layout and scroll position are reset before
        // UpdateCells fills them.
        for (int i = 0; i < 66; ++i)
        {
            UIWidget cells = _cellMgr.NewCellsBox(_iconList, itemWidth, itemHeight);
        }
        _cellMgr.Grid.Reposition();
        _scrollView.GetComponent<UIScrollView>().ResetPosition();
        _cellMgr.UpdateCells();
    }

    void UpdateIconCell(GameObject go, int index)
    {
        UISprite frameSprite = go.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite sprite = go.transform.Find("Sprite/head").GetComponent<UISprite>();
        // Sprite names come from the cell index: index 0 gives T10000, and index 12 gives T10012.
        sprite.spriteName = "T" + (10000 + index).ToString();
        GameObject select = go.transform.Find("select").gameObject;
        // Cells are repainted on every update. The current icon shows the select object and grays
        // both sprites, and every other cell is set back to white.
        if (sprite.spriteName.Equals(GameDataMgr.PLAYER_DATA.Icon))
        {
            select.SetActive(true);
            sprite.color = Color.gray;
            frameSprite.color = Color.gray;
        }
        else
        {
            select.SetActive(false);
            sprite.color = Color.white;
            frameSprite.color = Color.white;
        }
    }

    void OnClickIconCell(GameObject sender)
    {
        GameDataMgr.PLAYER_DATA.Icon = "T" + (10000 + (int)ComponentData.Get(sender).Tag).ToString();
        // Repaints every cell so the old selection clears and the new one turns gray before the
        // request is sent.
        _cellMgr.UpdateCells();

        Dictionary<string, string> source = new Dictionary<string, string>();
        source.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        source.Add("i", GameDataMgr.PLAYER_DATA.Icon);

        HttpHelper.GetMgr().SendRequest(source, "/character/icon", null);
    }

    public void UpdateWin()
    {
        UpdateIconList();
    }

    public void DestoryCallBack()
    {

    }
} 
