/*
 * Shows the player's three currency amounts in the top bar and sends each "add" button to its
 * purchase window. ReplaceAwake finds the three slots, sets their icons and fills their labels;
 * UpdateWin refreshes the labels and is also reached through the controller.
 */
using UnityEngine;
using MyExtensionMethod;

public class MoneyTopWinMono : BaseMono
{
    /// <summary>
    /// Slots are found at this path plus "/resBg_0" through "/resBg_2".
    /// </summary>
    private const string _container = "Container/MoneyContainer/Container";

    MoneyTopWinController _controller;
    /// <summary>
    /// Slot index order is shared by _resIcons, UpdateWin and OnAddButtonCall: 0 gold, 1 soul, 2
    /// diamond.
    /// </summary>
    Transform[] _resTrans = new Transform[3];

    readonly string[] _resIcons = new string[] 
        { 
            "base_res_money",
            "base_res_soul",
            "base_res_gold"
        };

    #region PublicFunc
    #endregion

    #region OverridedFunc

    protected override void ReplaceAwake()
    {
        findObject();
        initRes();
        UpdateWin();
    }

    #endregion

    #region PrivateFunc
    void findObject()
    {
        _controller = (MoneyTopWinController)UI.Controller.UIManager.GetControler("MoneyTopWin");

        // Each add button's ComponentData Tag holds its slot index, so the one OnAddButtonCall
        // handler can tell the buttons apart.
        for (int i = 0; i < _resTrans.Length; i++)
        {
            _resTrans[i] = FindTransform(_container + "/resBg_" + i);

            ComponentData.Get(_resTrans[i].Find("add").gameObject).Tag = i;
            UIEventListener.Get(_resTrans[i].Find("add").gameObject).onClick = OnAddButtonCall;
        }
    }

    void initRes()
    {
        for (int i = 0; i < _resTrans.Length; i++)
        {
            _resTrans[i].Find("icon").GetComponent<UISprite>().spriteName = _resIcons[i];
        }
    }

    #endregion

    #region CallBackFunc

    public void UpdateWin()
    {
        _resTrans[0].Find("label").GetComponent<UILabel>().text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.Gold);
        _resTrans[1].Find("label").GetComponent<UILabel>().text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.Soul);
        _resTrans[2].Find("label").GetComponent<UILabel>().text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.Diamond);
    }

    public void DestoryCallBack()
    {

    }

    /// <summary>
    /// Tag values other than 0, 1 and 2 fall through with no action.
    /// </summary>
    void OnAddButtonCall(GameObject go)
    {
        switch (ComponentData.Get(go).Tag)
        {
            case 0:
                UtilTools.CreatePointGoldWin();
                break;
            case 1:
                UtilTools.ShowBuySoulWin();
                break;
            case 2:
                UtilTools.ShowRechargeWin();
                break;
        }
    }
    #endregion

    #region Help
    #endregion
}
