/*
 * Lists reward bosses as cells and runs a once-per-second countdown on their cooldowns. UpdateWin
 * builds at most six cells and starts updatePriceTime. For each cell, OnShowItem calls
 * getBossIdWithRecord, which maps the visible index to a boss id and sets the isOpen and isRed
 * fields that OnShowItem reads right after. Prices and remaining time come from the controller's
 * offerDataMap for ids up to maxId, and from the consume config otherwise. Clicking a boss passes
 * its id, price and time to the info window's controller before opening that window.
 */
using UnityEngine;
using UI.Controller;
using LitJson;
using Utils;
using UI.Manager;
using MyExtensionMethod; 

public class OfferRewardWinMono : BaseMono
{
    const string _container = "Container";

    OfferRewardWinController _controller;

    GameObject closeBtn;
    UILabel timeLab;
    GameObject _scrollview;
    UIGridCellMgr _cellMgr;
    Transform _itemContain;
    ConsumeCopyConfigItem conSumeItemStatic;
    int recordIdx;

    /// <summary>
    /// Shared per cell: getBossIdWithRecord sets these just before OnShowItem paints that cell, so
    /// they only hold the last cell's state.
    /// </summary>
    bool isOpen = false;
    bool isRed = false;

    //最多100关
    int maxLevel = 100;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    void findObject()
    {
        _controller = (OfferRewardWinController)UI.Controller.UIManager.GetControler(EnumDef.UINames.OfferRewardWin);

        closeBtn = FindTransform("Container/content_bg/close_btn").gameObject;

        _scrollview = FindTransform("Container/content_bg/scrollview").GetComponent<Transform>().gameObject;
        _cellMgr = FindTransform("Container/content_bg/scrollview/grid").GetComponent<UIGridCellMgr>();
        _cellMgr.onShowItem = OnShowItem;
        _controller.SetScrollViewRenderQueue(_scrollview);

        // Config entry 1 supplies the default price for bosses past maxId or without a running
        // cooldown.
        conSumeItemStatic =  ConfigDataMgr.getInstance().ConsumeCopyCfg.GetDataByKey(1);
        UIEventListener.Get(closeBtn.gameObject).onClick = onCloseFunc;
    } 

    void scrollview()
    {
        // countItem 3 gives 97 cells, then the cap cuts them to 6; a refresh builds the list anew.
        int cellCount = maxLevel - _controller.countItem;
        UIWidget cells;
        int showV = 6;
        if (cellCount > showV)
        {
            cellCount = showV;
        }
        _cellMgr.ClearCells();
        for (int i = 0; i < cellCount; i++)
        {
            cells = _cellMgr.NewCellsBox(_cellMgr.Grid.gameObject);
        }
        _scrollview.GetComponent<UIScrollView>().ResetPosition();
        _cellMgr.Grid.Reposition();
        updateCell();
    }

    void updateCell()
    {
        recordIdx = 0;
        _cellMgr.UpdateCells();
    }

    void OnShowItem(GameObject itemBox, int nIndex, GameObject item)
    {
        UILabel itemName = item.transform.Find("name_bg/name_lab").GetComponent<UILabel>();
        UISprite itemLvBg = item.transform.Find("dogcell/non_empty/panel").GetComponent<UISprite>();
        UISprite itemSprite = item.transform.Find("dogcell/non_empty/icon").GetComponent<UISprite>();
        UILabel itemLv = item.transform.Find("dogcell/non_empty/Lv/lv").GetComponent<UILabel>();
        UILabel itemPower = item.transform.Find("dogcell/non_empty/Fight/fight").GetComponent<UILabel>();
        UISprite itemType = item.transform.Find("dogcell/non_empty/type").GetComponent<UISprite>();
        UISprite itemPropType = item.transform.Find("dogcell/non_empty/type").GetComponent<UISprite>();
        UILabel priceLab = item.transform.Find("battle_btn/coin_lab").GetComponent<UILabel>();
        UISprite prizeIcon = item.transform.Find("gem_img").GetComponent<UISprite>();
        UILabel prizeLab = item.transform.Find("dia_count_lab").GetComponent<UILabel>();
        UISprite prizeBg = item.transform.Find("sign_bg").GetComponent<UISprite>();
        UISprite readyRed = item.transform.Find("battle_btn/red_img").GetComponent<UISprite>();

        GameObject btn = item.transform.Find("battle_btn").gameObject;
        GameObject KingIcon = item.transform.Find("dogcell/non_empty/light").gameObject;

        // This call must come before the isOpen branch below, since it sets isOpen and isRed for
        // this cell.
        int offerId = getBossIdWithRecord(nIndex);
        ChallengeCopyConfigItem challengeConfig = ConfigDataMgr.getInstance().ChallengeCopyCfg.GetDataByKey(offerId);
        ChallengeCopyMonsterConfigItem bossConfig = ConfigDataMgr.getInstance().ChallengeCopyMonsterCfg.GetDataByKey(offerId);

        ComponentData.Get(btn).Value = offerId;
        itemName.text = bossConfig.hero_name;
        // Phase type 4 uses type 3's button background and also turns on KingIcon below; for
        // example, type 4 gives reward_btn_3.
        if (UtilTools.GetPhaseType(bossConfig.phase) == 4)
        {
            itemLvBg.spriteName = "reward_btn_" + (UtilTools.GetPhaseType(bossConfig.phase) - 1);
        }
        else
        {
            itemLvBg.spriteName = "reward_btn_" + UtilTools.GetPhaseType(bossConfig.phase);
        }

        // Integer division of hero_id by 10000 picks the avatar scale. For example, 30012 gives 3
        // and scale 1.1, and 40005 gives 4 and scale 0.78. Any other value leaves the scale the
        // cell already had.
        int quality = bossConfig.hero_id / 10000;
        itemSprite.spriteName = bossConfig.avatar;
        if (quality == 3)
        {
            itemSprite.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
        else if (quality == 4)
        {
            itemSprite.transform.localScale = new Vector3(0.78f, 0.78f, 0.78f);
        }
        itemLv.text = string.Format(GameText.GetStr("offer_reward_lv"), bossConfig.hero_lvl);
        itemPower.text = UtilTools.GetShortStringNumber(bossConfig.hero_power);
        itemType.spriteName = UtilTools.GetPropIconStr(bossConfig.phase);
        itemPropType.spriteName = UtilTools.GetPropIconStr(bossConfig.hero_prop);
        priceLab.text = UtilTools.GetShortStringNumber(getBossPrice(offerId));
        prizeIcon.spriteName = UtilTools.GetItemIconWithType((ItemType)challengeConfig.type);
        prizeLab.text = UtilTools.GetShortStringNumber(challengeConfig.num);
        KingIcon.SetActive(UtilTools.GetPhaseType(bossConfig.phase) == 4);


        UIEventListener.Get(btn).onClick = onClickBossInfo;
        
        // Open bosses get a clickable button, with the red dot shown when battle is 0. Locked ones
        // disable the collider and show the description overlay.
        if (isOpen)
        {
            prizeBg.gameObject.SetActive(false);
            btn.gameObject.GetComponent<BoxCollider>().enabled = true;
            if (isRed)
            {
                readyRed.gameObject.SetActive(true);
            }
            else
            {
                readyRed.gameObject.SetActive(false);
            }
        }
        else
        {
            btn.gameObject.GetComponent<BoxCollider>().enabled = false;
            readyRed.gameObject.SetActive(false);
            prizeBg.gameObject.SetActive(true);
            UILabel tiLab = prizeBg.transform.Find("in_tab").GetComponent<UILabel>();
            tiLab.text = challengeConfig.describe;
        }
    }


    /// <summary>
    /// Walks ids upward from 2001 and counts only ids to be shown: ids up to maxId count when
    /// success is 0, and every id past maxId counts. The nIndex-th counted id is returned. Example
    /// with maxId 2003 and success 1 on 2001 only: index 0 gives 2002 (open), 1 gives 2003 (open),
    /// and 2 gives 2004 (locked). Returns 0 when none of the 101 ids tried matches.
    /// </summary>
    int getBossIdWithRecord(int nIndex)
    {
        int index = 0;
        int first = 2001;
        int nextId = 0;
        for(int i=0; i<=100; i++)
        {
            nextId = first+i;
            if(nextId <= _controller.maxId)
            {
                LocalOfferBossData data = _controller.offerDataMap[nextId];
                if (data.success == 0)
                {
                    if(index == nIndex)
                    {
                        isOpen = true;
                        if(data.battle == 0)
                        {
                            isRed = true;
                        }
                        else
                        {
                            isRed = false;
                        }
                        return nextId;
                    }
                    index++;
                }
            }
            else
            {
                if(index == nIndex)
                {
                    isOpen = false;
                    return nextId;
                }
                index++;
            }
        }
        return 0;
    }

    /// <summary>
    /// The boss's own price applies only while its cooldown is running. Ids past maxId, or with
    /// bossTime 0, use the config price parsed from text.
    /// </summary>
    int getBossPrice(int id)
    {
        int price = 0;
        if (id > _controller.maxId)
        {
            price = int.Parse(conSumeItemStatic.price);
        }
        else
        {
            LocalOfferBossData boss = _controller.offerDataMap[id];
            int time = boss.bossTime;
            if (time == 0)
            {
                price = int.Parse(conSumeItemStatic.price);
            }
            else
            {
                price = boss.price;
            }
        }
        return price;
    }

    /// <summary>
    /// Ids past maxId have no map entry, so their time is 0.
    /// </summary>
    int getBossTime(int id)
    {
        int time = 0;
        if (id <= _controller.maxId)
        {
            LocalOfferBossData boss = _controller.offerDataMap[id];
            time = boss.bossTime;
        }
        return time;
    }

    /// <summary>
    /// The info controller's fields are filled before CreateWin so they are set when that window
    /// builds. If that controller is not registered, the window is still requested.
    /// </summary>
    void onClickBossInfo(GameObject btn)
    {
        OfferRewardInfoWinController controller = UI.Controller.UIManager.GetControler<OfferRewardInfoWinController>();
        if (controller != null)
        {
            controller.bossId = ComponentData.Get(btn).Value;
            controller.glodCout = (ulong)getBossPrice(controller.bossId);
            controller.remainTiem = getBossTime(controller.bossId);
        }
        UI.Controller.UIManager.CreateWin(EnumDef.UINames.OfferRewardInfoWin);
    }

    void onCloseFunc(GameObject btn)
    {
        _controller.GoBack();
    }

    /// <summary>
    /// Runs every second. Each unbeaten boss with time left loses one second, and a boss that
    /// reaches 0 repaints every cell so its price falls back to the config price. Once no unbeaten
    /// boss has time left, the repeat is cancelled. Ids run from firstId for as many entries as the
    /// map holds.
    /// </summary>
    void updatePriceTime()
    {
        bool isShow = false;
        int bossId;
        for(int i=0; i<_controller.offerDataMap.Count; i++)
        {
            bossId = _controller.firstId+i;
            if(_controller.offerDataMap[bossId].success==0)
            {
                if (_controller.offerDataMap[bossId].bossTime > 0)
                {
                    _controller.offerDataMap[bossId].bossTime--;
                    if(_controller.offerDataMap[bossId].bossTime==0)
                    {
                        updateCell();
                    }
                }

                if (_controller.offerDataMap[bossId].bossTime > 0)
                {
                    isShow = true;
                }
            }
        }
        if(!isShow)
        {
            CancelInvoke("updatePriceTime");
        }
    }


    public void UpdateWin()
    {
        scrollview();

        // Zero delay makes the first tick run at once, so a 1-second cooldown can end before the
        // first frame. A timer already running is replaced, not doubled.
        CancelInvoke("updatePriceTime");
        InvokeRepeating("updatePriceTime", 0, 1f);
    }

    public void DestoryCallBack()
    {
        // Stops the countdown started in UpdateWin.
        CancelInvoke("updatePriceTime");
    }
}
