/*
 * Builds the intimacy window's grid for the controller's mode. In mode 1 it lists the fruit counts
 * from tree data, and tapping a cell passes that fruit to IntimacyController.AddIntimacy. In other
 * modes it lists the date entries, grays those above the hero's intimacy, and tapping an unlocked
 * one fires PLAY_HERO_ACTION. Node references are cached in ReplaceAwake, Start wires and fills
 * the view, and UpdateWin clears and rebuilds every cell. MoveFruit plays a flying-fruit tween
 * after each meal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UI.Controller;
using UI;
using DG.Tweening;
using LitJson;
using Utils;
using MyExtensionMethod;
using EventManager;

public class IntimacyMono : BaseMono
{
    IntimacyController _ctrl;

    UILabel _descLb;
    GameObject _cell;
    UIGrid _grid;
    GameObject _closeContainer;
    UILabel _titleLb;

    List<IntimacyDateConfigItem> _dateList;
    List<FruitData> _fruitList = new List<FruitData>();
    int eatId;
    GameObject _moveCell;
    GameObject _container;
    string[] _actionNames;
    string[] _actions;
    /// <summary>
    /// Reads the fields filled in ReplaceAwake and the controller's mode and hero, so all of them
    /// must be set before Start runs.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(_closeContainer).onClick = OnCloseHandler;
        _titleLb.text = GameText.GetStr("Intimacy_title"+_ctrl.eType);

        _descLb.text = GameText.GetStr("Intimacy_desc" + _ctrl.eType);

        _actionNames = _ctrl.selectHero.Config.action_name.Split(',');
        _actions = _ctrl.selectHero.Config.action.Split(',');

        UpadteListData();

        UpdateWin();

        // Only fruit mode follows intimacy updates; DestoryCallBack removes the listener in either
        // mode.
        if (_ctrl.eType == 1) // ????????????
            EventSystem.RegisterEvent(EventID.UPDATE_INTIMACY, UpdateWin);
    }

    protected override void ReplaceAwake()
    {
        _ctrl = UIManager.GetControler<IntimacyController>();
        _titleLb = FindComponent<UILabel>("Container/title/Label");
        _descLb = FindComponent<UILabel>("Container/desc/Label");
        _grid = FindComponent<UIGrid>("Container/Grid");
        _cell = FindGameObject("Container/cell");

        _closeContainer = FindGameObject("Container/CloseContainer");
        _moveCell = FindGameObject("Container/moveCell");
        _container = FindGameObject("Container");

    }

    public void DestoryCallBack()
    {
        EventSystem.RemoveEvent(EventID.UPDATE_INTIMACY, UpdateWin);
    }


    /// <summary>
    /// Destroys every cell and creates one per list entry. Arguments arrive only from events; a
    /// "bagList" flag of true reloads the fruit list first.
    /// </summary>
    public void UpdateWin(EventMultiArgs args = null)
    {
        ClearGrid(_grid);

        if (args != null)
        {
            if (args.ContainsKey("bagList"))
            {
                var boo = args.GetArg<bool>("bagList");
                if (boo)
                    _fruitList = GameDataMgr.TREE_DATA.GetFruitList();
            }

        }

        // Fruit mode counts fruits, any other mode counts date entries.
        var count = _ctrl.eType == 1? _fruitList.Count : _dateList.Count;
        for (int i = 0; i < count; i++)
        {
            var item = NGUITools.AddChild(_grid.gameObject, _cell);
            item.name = "cell" + i;
            if (item != null)
                OnShowItem(i, item);
        }

        _grid.Reposition();
    }

    public void UpadteListData()
    {
        _fruitList = GameDataMgr.TREE_DATA.GetFruitList();
        _dateList = _ctrl.DateList;
    }

  
    private void OnShowItem(int index, GameObject cell)
    {
        var isBag = _ctrl.eType == 1;

        // Both modes share one cell prefab; the fruit sprite and the description label are toggled
        // by mode.
        GameObject bagCell = cell.transform.Find<GameObject>("Sprite"); //??????
        bagCell.SetActive(isBag);

        UILabel desc = cell.transform.Find<UILabel>("desc");//???????
        desc.gameObject.SetActive(!isBag);

        UILabel nameLb = cell.transform.Find<UILabel>("name");
        UILabel fgLb = cell.transform.Find<UILabel>("Label");

        if (isBag) // ????
        {
            var fruitData = _fruitList[index];
            if (fruitData != null)
            {
                UILabel numLb = cell.transform.Find<UILabel>("Sprite/num");
                numLb.text = fruitData.num.ToString();

                var fruit = ConfigDataMgr.getInstance().IntimacyBaseCfg.GetDataByKey(fruitData.type);
                if (fruit != null)
                {
                    // The sprite name comes from the configured fruit quality, for example quality
                    // 2 gives "fruit2".
                    bagCell.GetComponent<UISprite>().spriteName = "fruit" + fruit.quality;

                    fgLb.text = GameText.Format("Intimacy_fruit_add", fruit.add_intimacy);

                    nameLb.text = fruit.fruit;
                }
            }
        }
        else // ?????
        {
            // Action names are matched to date entries by position, and a missing name shows as
            // empty text.
            if (index >= _dateList.Count) return;
            
            if (_actionNames == null)
                nameLb.text = string.Empty;
            else
                nameLb.text = _actionNames.Length <= index ? string.Empty : _actionNames[index];

            desc.text = _dateList[index].fight_des;

            // A cell is shown in color once the hero's intimacy reaches that entry's progress, and
            // grayed otherwise.
            if (_dateList[index].progress <= _ctrl.selectHero.Intimacty)
                UtilTools.RevertGray(cell, true);
            else
                UtilTools.SetGray(cell, true);
        }

                

        // Stores the list index on the cell, so OnItemHandler can find its entry without
        // searching.
        ComponentData.Get(cell).Id = index;
        UIEventListener.Get(cell).onClick = OnItemHandler;
    }

    void OnItemHandler(GameObject go)
    {
        var index = ComponentData.Get(go).Id;
        if (_ctrl.eType == 1) // ???????
        {
            FruitData fruit = _fruitList[index];
            if (fruit != null)
            {
                // Adds the grid's offset to the cell's, giving a position in Container space,
                // which is where MoveFruit places its flying copy.
                _ctrl.AddIntimacy(fruit,go.transform.localPosition + go.transform.parent.localPosition);
            }
            else
            {
                UtilTools.ShowMessage(GameText.GetStr("Intimacy_no_enough"), "[24fcff]");
            }
        }
        else // ?????????
        {
            if (index >= _dateList.Count) 
                return;

            if (_dateList[index].progress <= _ctrl.selectHero.Intimacty)
            {
                var Multiargs = new EventMultiArgs();

                // Falls back to action 0 when the hero's action list has no entry at this index.
                int actionId = 0;
                if (_actions != null && _actions.Length > index)
                    actionId = int.Parse(_actions[index]);
                
                Multiargs.AddArg("action", actionId);
                EventSystem.CallEvent(EventID.PLAY_HERO_ACTION, Multiargs);
            }
            else
            {
                UtilTools.ShowMessage(GameText.GetStr("Intimacy_action_lock"), "[24fcff]");
            }

        }
    }


    void ClearGrid(UIGrid grid)
    {
        // Keeps removing child 0 until none remain, so it depends on the destroy call detaching
        // the child from the grid at once.
        while (grid.transform.childCount > 0)
        {
            Transform child = grid.transform.GetChild(0);
            NGUITools.Destroy(child.gameObject);
            child = null;
        }
    }


    void OnCloseHandler(GameObject go)
    {
        _ctrl.GoBack();
    }

    public void MoveFruit(int quality, int id, Vector3 movePosition)
    {
        // The copy is parented to Container, matching the space of the position computed in
        // OnItemHandler.
        var newCell = NGUITools.AddChild(_container, _moveCell);
        var sprite = newCell.GetComponent<UISprite>();
        var elem = ConfigDataMgr.getInstance().IntimacyBaseCfg.GetDataByKey(id);
        if (elem != null)
        {
            sprite.spriteName = "fruit" + elem.quality;
        }

        newCell.transform.localPosition = movePosition;

        Hashtable args = new Hashtable();
        args.Add("time", 0.5f);
         args.Add("islocal", true);
        // Flies to a fixed point in Container space over 0.5 s while shrinking to 0.3 scale over
        // 0.4 s.
        args.Add("position", new Vector3(-240, 200, 0));
        args.Add("oncompletetarget", gameObject);
        // iTween calls OnMoveCompleted on this object by name, passing the new cell, so the method
        // name must stay in step with this string.
        args.Add("oncomplete", "OnMoveCompleted");
        args.Add("oncompleteparams", newCell);
        iTween.MoveTo(newCell, args);
        iTween.ScaleTo(newCell, new Vector3(0.3f, 0.3f, 0.3f), 0.4f);
    }

    void OnMoveCompleted(GameObject go)
    {
        // Stops the remaining tweens on the copy before destroying it.
        iTween.Stop(go);
        NGUITools.Destroy(go);
        go = null;
    }
}
