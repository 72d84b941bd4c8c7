/*
 * Fills the chest drop window with every box shop config row whose chest_lvl equals the
 * controller's ChestLv. Each row gets one grid cell showing a piece icon and a hero name, and the
 * close button hands back to the controller.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using UI.Controller;
using MyExtensionMethod;
using Utils;




public class LevelCardDropOutMono : BaseMono
{
    LevelCardDropOutController _ctrl;
    GameObject _closeBtn;

    UIScrollView _scrollVew;
    UIGridCellMgr _cellMgr;

    Dictionary<string, BoxShopConfigItem> _cfgAll;
    List<BoxShopConfigItem> _list = new List<BoxShopConfigItem>();

    protected override void ReplaceAwake()
    {
        _ctrl = UIManager.GetControler<LevelCardDropOutController>();
        _closeBtn = FindGameObject("Container/closeBtn");
        _scrollVew = this.FindComponent<UIScrollView>("Container/ScrollView");
        _cellMgr = this.FindComponent<UIGridCellMgr>("Container/ScrollView/Grid");
        _cellMgr.onShowItem = OnShowItem;
        // All box shop rows are loaded once here and filtered by chest level in SetListShow, which
        // Start calls.
        _cfgAll = ConfigDataMgr.getInstance().BoxShopConfig.GetAllData();
    }

    void Start()
    {
        _ctrl.SetScrollViewRenderQueue(_scrollVew.gameObject);
        UIEventListener.Get(_closeBtn).onClick = _ctrl.ToBack;
        SetListShow();
    }

    void OnDestroy()
    {
        
    }

    void SetListShow()
    {
        if( _cfgAll != null )
        {
            _list.Clear();
            foreach( BoxShopConfigItem item in _cfgAll.Values )
            {
                if( item.chest_lvl == _ctrl.ChestLv )
                {
                    _list.Add(item);
                }
            }
            int len = _list.Count;
            // Only the match count is passed to ResetList. Cell content comes later from
            // OnShowItem by index into _list.
            ResetList(_cellMgr , _scrollVew , len , true);
        }
    }

    void OnShowItem( GameObject cellbox, int index, GameObject cell )
    {
        if( index >= _list.Count )
            return;
        Transform trans = cell.transform;
        UILabel _nameLB = trans.Find<UILabel>("name");
        UISprite _iconSP = trans.Find<UISprite>("icon");

        BoxShopConfigItem itemData = _list[index];
        _iconSP.spriteName = UtilTools.GetPieceIcon( int.Parse( itemData.key ) );
        // The row key is parsed as an int for the piece icon, and its remainder after division by
        // 200000 is used as the hero id; key 200015 gives hero 15.
        int heroID = int.Parse( itemData.key ) % 200000;
        _nameLB.text = UtilTools.GetHeroNameById(heroID);
    }
}
