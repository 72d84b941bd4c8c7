using UnityEngine;
using UI.Controller;

/// <summary>
/// View of the tree upgrade window: level now and next, the gold cost, sure and close buttons.
/// </summary>
public class TreeRiseLvWinMono : BaseMono
{
    protected override void ReplaceAwake()
    {
        TreeRiseLvWinController ctrl = UIManager.GetControler<TreeRiseLvWinController>();
        uint lv = GameDataMgr.TREE_DATA.TreeLevel;
        FindComponent<UILabel>("Container/level").text = GameText.Format("tree_lv", lv);
        FindComponent<UILabel>("Container/nextLevel").text = GameText.Format("tree_lv", lv + 1);
        FindComponent<UILabel>("Container/upBtn/cost").text = UtilTools.GetShortStringNumber(GameDataMgr.TREE_DATA.NextGold);
        UIEventListener.Get(FindGameObject("Container/upBtn")).onClick = go => ctrl.TreeUp();
        UIEventListener.Get(FindGameObject("Container/closeBtn")).onClick = go => ctrl.GoBack();
    }
}
