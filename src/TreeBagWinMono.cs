/*
 * UpdateWin rebuilds the grid from scratch. It destroys every child, clones the template cell once
 * per entry in TREE_DATA's fruit list, and repositions the grid. Awake caches the grid and
 * template before the first call. Because UpdateWin is public, it can run again after the fruit
 * data changes.
 */
using UnityEngine;
using System.Collections.Generic;
using UI.Controller;
using MyExtensionMethod;

/// <summary>
/// Fruit bag of the mystical tree: one cell per fruit kind (121-128) with its icon, name and the
/// count the server keeps; tapping the mask closes the window.
/// </summary>
public class TreeBagWinMono : BaseMono
{
    TreeBagWinController _ctrl;
    UIGrid _grid;
    GameObject _cell;

    protected override void ReplaceAwake()
    {
        _ctrl = UIManager.GetControler<TreeBagWinController>();
        _grid = FindComponent<UIGrid>("Container/Grid");
        _cell = FindGameObject("Container/cell");
        UIEventListener.Get(FindGameObject("Container/CloseContainer")).onClick = go => _ctrl.GoBack();
        UpdateWin();
    }

    public void UpdateWin()
    {
        // The loop ends only because NGUITools.Destroy takes the child off the grid at once. A
        // deferred Object.Destroy alone would leave childCount unchanged.
        while (_grid.transform.childCount > 0)
        {
            NGUITools.Destroy(_grid.transform.GetChild(0).gameObject);
        }
        List<FruitData> fruits = GameDataMgr.TREE_DATA.GetFruitList();
        for (int i = 0; i < fruits.Count; i++)
        {
            GameObject item = NGUITools.AddChild(_grid.gameObject, _cell);
            // Names follow list order: cell0, cell1 and so on.
            item.name = "cell" + i;
            item.transform.Find<UILabel>("Sprite/num").text = fruits[i].num.ToString();
            IntimacyBaseConfigItem fruit = GameDataMgr.TREE_DATA.GetFruitBaseDataById(fruits[i].type);
            // A fruit type with no base config keeps the template's sprite and name but still
            // shows its count.
            if (fruit != null)
            {
                item.transform.Find<UISprite>("Sprite").spriteName = "fruit" + fruit.quality;
                item.transform.Find<UILabel>("name").text = fruit.fruit;
            }
        }
        _grid.Reposition();
    }

    public void DestoryCallBack()
    {
    }
}
