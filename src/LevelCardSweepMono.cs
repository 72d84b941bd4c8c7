/*
 * Lets the player choose a number of sweeps from 1 to 2000 at a shown cost of five diamonds each,
 * then posts the purchase for the current level card. When the reply arrives it hides the wait
 * window, refreshes the level card and hero detail windows if they are open, and closes itself.
 */
using System.Collections.Generic;
using UnityEngine;

using UI.Controller;
using Utils;

public class LevelCardSweepMono : BaseMono
{
    const string _container = "Container";
    private LevelCardSweepController _controller;
    private UILabel contentLab;
    private UILabel diamondLab;

    /// <summary>
    /// Quantity to buy. It starts at 1 and the add and reduce buttons keep it within 1..2000.
    /// </summary>
    private int initNum = 1;
    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        _controller             = (LevelCardSweepController)UIManager.GetControler(UIWinNames.LevelSweepWin.ToString());
        contentLab              = FindTransform("Container/bg/Container/num_bg/num_lab").GetComponent<UILabel>();
        GameObject close_btn    = FindGameObject("Container/bg/close_btn");
        GameObject reduce_btn   = FindGameObject("Container/bg/Container/reduce_btn").gameObject ;
        GameObject add_btn      = FindGameObject("Container/bg/Container/add_btn").gameObject;
        GameObject buy_btn      = FindGameObject("Container/bg/buy_btn").gameObject;
        diamondLab              = FindGameObject("Container/bg/buy_btn/diamond_lab").GetComponent<UILabel>();

        UIEventListener.Get( close_btn ).onClick    = OnCloseFunc;
        UIEventListener.Get( reduce_btn ).onClick   = OnReduceFunc;
        UIEventListener.Get( add_btn ).onClick      = OnAddFunc;
        UIEventListener.Get( buy_btn ).onClick      = OnBuyFunc;

        contentLab.text = string.Empty + initNum;
        // The cost label shows five diamonds per unit; 3 units show 15.
        diamondLab.text = string.Empty + initNum * 5;
    }

    private void OnBuyFunc(GameObject btn)
    {
        // A wait window with a 10 second limit covers the request, and OnCallBack hides it.
        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        // The purchase is sent for the player's current levelCard.
        dic.Add("id", GameDataMgr.PLAYER_DATA.levelCard.ToString());
        dic.Add("num", initNum.ToString());
        HttpHelper.GetMgr().SendRequest(dic, "/character/buycard", OnCallBack);
    }
    private void OnCallBack(LitJson.JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        LevelCardWinController levelController = UIManager.GetControler<LevelCardWinController>();
        if (levelController != null && levelController.monoComponent != null)
        {
            // Redraws the level card cells so their sweep counter is rewritten.
            levelController.monoComponent.updateCell();
        }

        if (UIManager.GetControler<HeroDetailWinController>().monoComponent != null)
        {
            UIManager.GetControler<HeroDetailWinController>().monoComponent.UpdateWin();
        }


        _controller.GoBack();
    }

    private void OnAddFunc(GameObject btn)
    {
        if (initNum < 2000)
        {
            initNum = initNum + 1;
            contentLab.text = string.Empty + initNum;
            diamondLab.text = string.Empty + initNum * 5;
        }
    }

    private void OnReduceFunc(GameObject btn)
    {
        if (initNum > 1)
        {
            initNum = initNum - 1;
            contentLab.text = string.Empty + initNum;
            diamondLab.text = string.Empty + initNum * 5;
        }
    }

    private void OnCloseFunc(GameObject btn)
    {
        _controller.GoBack();
    }


    public void UpdateWin()
    {

    }

    public void DestoryCallBack()
    {

    }




}
