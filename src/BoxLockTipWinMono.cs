/*
 * Fills the box unlock tip popup and handles its buy button. findObject gets the controller by the
 * name "BoxLockTipWin" and reads the chest config for boxId. It sets the cost and button label
 * from the box state and picks between the locking panel and the countdown panel. It also picks
 * between the plain reward panel and the card-preview panel, depending on whether the config lists
 * special cards. In state 2, Timer1 repeats every second to count remainTime down, and
 * DestoryCallBack cancels it. The buy button either tells BoxWinMono to start unlocking or sends
 * an open request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using UI.Controller;

public class BoxLockTipWinMono : BaseMono 
{
    private const string _container = "Container";
    private BoxLockTipWinController _controller;

    private UILabel timeLab;
    private GameObject content1;
    private GameObject content2;
    private GameObject content3;
    private GameObject content4;

    private UILabel costLab;
    private UILabel buyLab;
    private GameObject diamondImg;

    private ChestCopyConfigItem staticItem;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }
    private void findObject()
    {
        _controller = (BoxLockTipWinController)UIManager.GetControler("BoxLockTipWin");
        // Every later label reads staticItem, so a config entry must exist for boxId.
        staticItem = Utils.Singleton<ConfigDataMgr>.getInstance().ChestCopyCfg.GetDataByKey(_controller.boxId);
        
        content1 = FindTransform(_container + "/bg/content_1").gameObject;
        content2 = FindTransform(_container + "/bg/content_2").gameObject;
        content3 = FindTransform(_container + "/bg/content_3").gameObject;
        content4 = FindTransform(_container + "/bg/content_4").gameObject;

        UISprite boxSp = FindTransform(_container + "/bg/box_img").GetComponent<UISprite>();
        UILabel titleLab = FindTransform(_container + "/bg/title_lab").GetComponent<UILabel>();
        costLab = FindTransform(_container +   "/bg/buy_btn/diamond_lab").GetComponent<UILabel>();
        GameObject buyBtn = FindTransform(_container + "/bg/buy_btn").gameObject;
        buyLab = FindTransform(_container + "/bg/buy_btn/sure_btn").GetComponent<UILabel>();
        diamondImg = FindGameObject(_container + "/bg/buy_btn/diamond_img").gameObject;
       

        


        // This must run after costLab, buyLab and diamondImg are assigned just above.
        stateNowWithType(_controller.boxState);

        boxSp.spriteName = "base_box_o_" + staticItem.category;
        if (staticItem.chest_lvl == 0)
        {
            titleLab.text = string.Format(GameText.GetStr("box_unlock_title1"), staticItem.chest_name);
        }
        else
        {
            titleLab.text = string.Format(GameText.GetStr("box_unlock_title"), staticItem.chest_lvl, staticItem.chest_name);
        }

        GameObject closeBtn=FindGameObject(_container + "/bg/close_btn");
        UIEventListener.Get(closeBtn).onClick= OnClickClose ;
        if (_controller.isLocking )
        {
            content4.SetActive(true);
            content3.SetActive(false);
        }
        else
        {
            content4.SetActive(false);
            content3.SetActive(true);
            timeLab = FindTransform(_container + "/bg/content_3/time_lab").GetComponent<UILabel>();
            // isLocking is already false in this branch, so only boxState 2 starts the live
            // countdown. Other states show remainTime once, without updating it.
            if (!_controller.isLocking && (_controller.boxState == 2))
            {
    
                InvokeRepeating("Timer1", 0.0f, 1.0f);
            }
            else
            {
                timeLab.text = UtilTools.getTimeWithSec(_controller.remainTime);

            }
        }



        // These config fields are strings parsed as integers. If all three are zero, the plain
        // panel is shown and no card text is set.
        int purple_blue = int.Parse(staticItem.purple_blue);
        int light_blue = int.Parse(staticItem.light_blue);
        int rare_stone = int.Parse(staticItem.rare_stone);

        if (purple_blue == 0 && light_blue == 0 && rare_stone == 0)
        {
            content1.SetActive(true);
            content2.SetActive(false);

            ComonType(1);
        }
        else
        {
            content1.SetActive(false);
            content2.SetActive(true);

            ComonType(2);
            Card(purple_blue, light_blue, rare_stone);
        }

        UIEventListener.Get(buyBtn).onClick =OnSureFunc;
    }
    /// <summary>
    /// 恢复时候的类型
    /// </summary>
    /// <param name="boxType"></param>
    private void stateNowWithType(int boxType)
    {
        // Cost is the remaining seconds divided by 600 and rounded up; for example, 1250 seconds
        // gives 2.08, shown as 3. State 3 hides the cost and shows the unlock label, and any other
        // state keeps the prefab texts.
        if (boxType == 2 || _controller.isLocking)
        {
            costLab.text = UtilTools.GetShortStringNumber((int)Math.Ceiling(_controller.remainTime / 600.0));
            buyLab.text = GameText.GetStr("box_at_once");
        }
        else if (boxType == 3)
        {
            costLab.gameObject.SetActive(false);
            diamondImg.gameObject.SetActive(false);
            buyLab.text = GameText.GetStr("box_unlock");
        }
    }
    /// <summary>
    /// 消耗宝石确认开启宝箱
    /// </summary>
    /// <param name="btn"></param>
    public void OnSureFunc(GameObject btn)
    {
   
        // An unlocked box in state 3 sends no request and asks BoxWinMono to start unlocking. The
        // popup closes only if BoxWinMono exists.
        if(!_controller.isLocking && _controller.boxState == 3)
        {
            BoxWinController winController = UI.Controller.UIManager.GetControler<BoxWinController>();
            if(winController != null && winController.monoComponent != null)
            {
                winController.monoComponent.boxLockFuck();
                _controller.GoBack();
            }
            return;
        }
        
        // All other cases request an open for this box id. Only code "0" clears the locking flag
        // on BoxWinMono, refreshes it and closes the popup; any other reply leaves the popup open.
        UtilTools.RequestOpenBox("/chest/open", _controller.id.ToString(), 1, (data =>
        {
        	if (data == null)
        	{
         		Debug.LogError("box 229 get null json");
                return;
            }
            
            if (data["code"].Equals("0"))
            {
                BoxWinController winController = UI.Controller.UIManager.GetControler<BoxWinController>();
                if (winController != null && winController.monoComponent != null)
                {
                    winController.monoComponent.isLocking = false;
                    winController.monoComponent.UpdateBoxForDiamond();
                    _controller.GoBack();
                }
            }
        }));
    }
    /// <summary>
    /// 宝石砂砾预估类型的icon和数值来源
    /// </summary>
    /// <param name="i"></param>
    public void ComonType(int i)
    {
        // i picks the panel path; for example, 2 gives "Container/bg/content_2/".
        string str = _container + "/bg/content_" + i + "/";

        UILabel diamondLab = FindTransform(str + "diamond_img/diamond_lab").GetComponent<UILabel>();
        UILabel cardLab = FindTransform(str + "card_img/card_lab").GetComponent<UILabel>();

        List<string> contentArr = new List<string>();
        // The diamond config is a comma-separated list of colon pairs, and only the part before
        // each colon is kept. A first value of "0" leaves both labels as they are. For example,
        // "5:a,10:b" gives 5 and 15, so at least two pairs are needed.
        string[] diamondStr = staticItem.diamond.ToString().Split(',');
        if (diamondStr[0] == "0")
            return;
        foreach (string str_temp in diamondStr)
        {
            string[] temp_arr = str_temp.Split(':');
            contentArr.Add(temp_arr[0]);
        }

        diamondLab.text = string.Format(GameText.GetStr("box_diamond_content"), contentArr[0], int.Parse(contentArr[1])+int.Parse(contentArr[0]));
        // The card estimate is the sum of rare_stone and stone.
        cardLab.text = string.Format(GameText.GetStr("box_card_content"), int.Parse(staticItem.rare_stone)+int.Parse(staticItem.stone));
    }
    /// <summary>
    /// 玫瑰色 ，紫色之类的卡片数量
    /// </summary>
    /// <param name="card1"></param>
    /// <param name="card2"></param>
    /// <param name="card3"></param>
    private void Card(int card1, int card2, int card3)
    {
        // Only the first non-zero count, checked in order, is shown. card1 replaces the base text,
        // while card2 or card3 is appended to it. For example, (0, 4, 2) gives content0 followed
        // by content2 formatted with 4.
        string str = GameText.GetStr("box_unlock_card_content0");

        if (card1 != 0)
        {
            str = string.Format(GameText.GetStr("box_unlock_card_content1"), card1);
        }
        else if (card2 != 0)
        {
            str += string.Format(GameText.GetStr("box_unlock_card_content2"), card2);
        }
        else if (card3 != 0)
        {
            str += string.Format(GameText.GetStr("box_unlock_card_content3"), card3);
        }

        UILabel content_lab = FindTransform(_container + "/bg/content_2/content_lab").GetComponent<UILabel>();
        content_lab.text = str;
    }

    /// <summary>
    /// 解锁倒计时相关
    /// </summary>
    void Timer1()
    {
        // Runs once per second. When remainTime reaches zero the window is closed, and the labels
        // are still updated for that tick.
        _controller.remainTime = _controller.remainTime - 1;
        if(_controller.remainTime == 0)
        {
            _controller.GoBack();
        }
        costLab.text = UtilTools.GetShortStringNumber((int)Math.Ceiling(_controller.remainTime / 600.0));
        timeLab.text = UtilTools.getTimeWithSec(_controller.remainTime);
    }

    private void OnClickClose(GameObject btn)
    {
        _controller.GoBack();
    }

    public void UpdateWin()
    {

    }

    /// <summary>
    /// Stops the repeating countdown so it no longer runs once the window is destroyed.
    /// </summary>
    public void DestoryCallBack()
    {
        // 清空
        CancelInvoke("Timer1");
    }
}
