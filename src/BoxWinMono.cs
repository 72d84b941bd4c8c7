/*
 * Runs a chest window with nine chest slots and two free chests. findObject caches the slot
 * widgets and parses the controller's boxData into boxDataList, _boxMaxTime, _vipLock and the
 * free-chest timers. UpdateWin then draws the slots and starts two once-a-second timers:
 * boxTimerUpdate for slot countdowns and titleTimerCall for the free-chest countdown. A click on a
 * slot branches on the chest's state to open it, show the BoxLockTipWin window, or buy one of the
 * last three slots, each through a server request whose reply updates the lists and redraws.
 * boxDataList and _boxMaxTime are indexed by slot and must be changed together.
 */
using effect;
using LitJson;
using System;
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;
using Utils;
public class BoxWinMono : BaseMono
{
    const string _container = "Container";

    BoxWinController _controller;
    UIScrollView _scrollViewComponent;
    UIWrapContent _wrapContentComponent;
    int _vipLevel;
    int _cacheTypeId = -1;
    /// <summary>
    /// Chest states. Their numbers also pick the slot background sprite in updateItem1Info, which
    /// is "bg" followed by the state.
    /// </summary>
    const int UNLOCK = 1;
    const int LOCK = 3;
    const int LOCKING = 2;
    /// <summary>
    /// One chest from the server reply. state holds UNLOCK, LOCKING or LOCK, time is lowered by one
    /// each tick while LOCKING, diamond is passed to the tip window as the cost, and isFirst marks
    /// that the countdown effect has been attached.
    /// </summary>
    public class BoxHereData
    {
        public int id;
        public int state;
        public int boxId;
        public int time;
        public int diamond;
        public bool isFirst = false;
        public string boxIcon;
    }


    /// <summary>
    /// One entry per purchasable slot, grid indices 6 to 8. A value of 1 means locked and shows
    /// lock_img; 0 shows the slot's column label.
    /// </summary>
    int[] _vipLock = new int[3];
    int[] _freeTimeTab = new int[2];
    Transform[] _typeItem = new Transform[9];
    UISlider[] _sliderTable = new UISlider[9];
    UILabel[] _sliderValueTable = new UILabel[9];
    UISprite[] _iconBox = new UISprite[9];
    /// <summary>
    /// For each chest, the config value used as the full length of its countdown slider, kept in
    /// the same order as boxDataList.
    /// </summary>
    List<int> _boxMaxTime = new List<int>();
    List<BoxHereData> boxDataList = new List<BoxHereData>();

    UILabel titleTimerLab;
    GameObject titleContent;
    int titleTime = 10;
    UISprite _titleItem;
    GameObject _shopBtn;
    public bool isLocking = false;
    /// <summary>
    /// Id of the chest last seen counting down in updateInfo. onItemCall compares it with the
    /// clicked chest when setting isLocking on the tip window.
    /// </summary>
    int tempBoxId = 0;
    /// <summary>
    /// Ticks left until the next free chest is ready, shown in titleTimerLab.
    /// </summary>
    int initTime = 0;
    /// <summary>
    /// Number of free chests ready to open, from 0 to 2.
    /// </summary>
    int freeBox = 0;
    public int freeBoxTime1 = 0;
    public int freeBoxTime2 = 0;
    public Animator boxAnimator;
    /// <summary>
    /// Whether anything can be opened now; the bottom bar's red dot follows it.
    /// </summary>
    bool isHaveFreeOpen = false;
    Transform[] _effectsArr = new Transform[9];

    /// <summary>
    /// When false, the next boxTimerUpdate tick cancels the timer, and receiveBoxCall restarts it.
    /// </summary>
    bool isOpenTimer1 = true;
    /// <summary>
    /// True while titleTimerCall is not scheduled, so title never schedules it twice.
    /// </summary>
    bool isOpenTimer3 = true;

    /// <summary>
    /// Slot index of the last click. boxLockFuck, UpdateBoxForDiamond and receiveBoxCall all act on
    /// this slot.
    /// </summary>
    int clickBoxIdx = 0;
    /// <summary>
    /// Index into _vipLock of the slot being bought; receiveUnlockCall clears that entry.
    /// </summary>
    int tempValue = 0;
    protected override void ReplaceAwake()
    {
        // findObject must run first because UpdateWin reads the widgets and lists it fills.
        findObject();
        UpdateWin();
    }
    void Start()
    {
        // Runs after ReplaceAwake, so _shopBtn has already been found.
        UIEventListener.Get(_shopBtn).onClick = _controller.ToShop;
    }
    void findObject()
    {
        _controller = (BoxWinController)UI.Controller.UIManager.GetControler("BoxWin");

        boxAnimator = FindTransform("Container/title_bg/box1").GetComponent<Animator>();

        _controller.MoveContainer = FindGameObject(_container).GetComponent<Transform>().gameObject;

        titleContent = FindGameObject("Container/title_bg/Container").gameObject;
        titleTimerLab = FindGameObject("Container/title_bg/title_time_tab").GetComponent<UILabel>();
        _titleItem = FindGameObject("Container/title_bg").GetComponent<UISprite>();
        GameObject obj = FindTransform("Container/title_bg/title_btn").gameObject;
        UIEventListener.Get(obj).onClick = titleItemClick;
        _shopBtn = FindGameObject("Container/shopBtn");

        // Slots are found by the names item1 to item9, matching the nine entries of each per-slot
        // array.
        for (int i = 0; i < _typeItem.Length; i++)
        {
            _typeItem[i] = FindTransform("Container/grid/item" + (i + 1));
            _sliderTable[i] = _typeItem[i].transform.Find("item/exp_bg").GetComponent<UISlider>();
            _iconBox[i] = _typeItem[i].transform.Find("item/box_img").GetComponent<UISprite>();
            _sliderValueTable[i] = _sliderTable[i].transform.Find("value_exp").GetComponent<UILabel>();
            _effectsArr[i] = _typeItem[i].transform.Find("item/box_img");
        }
        // The chest list must exist before the _boxMaxTime loop and updateLock below read the
        // parsed data.
        BoxCreateData();
        for (int i = 0; i < boxDataList.Count; i++)
        {
            // Only nine slots exist. A tenth chest logs an error and ends the loop, so later
            // chests get no slider length.
            if (i >= 9)
            {
                Debug.LogError(GameText.GetStr("box_up_max"));
                return;
            }
            _boxMaxTime.Add(Singleton<ConfigDataMgr>.getInstance().RecoveryBaseCfg.GetDataByKey(boxDataList[i].boxId).reward_id1);
        }

        updateLock();
     
    }
    void updateLock()
    {
        // Only slots 7 to 9 can be locked; slot i reads _vipLock[i - 6].
        for (int i = 6; i < 9; i++)
        {
            int tempValue = ComponentData.Get(_typeItem[i].gameObject).Tag;
            if (_vipLock[i - 6] == 0)
            {
                _typeItem[i].Find("box_column_tab").GetComponent<UILabel>().gameObject.SetActive(true);
                _typeItem[i].Find("lock_img").GetComponent<UISprite>().gameObject.SetActive(false);
            }
            else
            {
                _typeItem[i].Find("box_column_tab").GetComponent<UILabel>().gameObject.SetActive(false);
                _typeItem[i].Find("lock_img").GetComponent<UISprite>().gameObject.SetActive(true);
            }
        }
    }
    void title()
    {
        // When no countdown is running, picks the free timer to show: time1 first, then time2.
        if (initTime == 0)
        {
            if (freeBoxTime1 != 0)
            {
                initTime = freeBoxTime1;
            }
            else if (freeBoxTime2 != 0)
            {
                initTime = freeBoxTime2;
            }

        }
        // Schedules titleTimerCall every second, starting now, only while fewer than two free
        // chests are ready and it is not already scheduled.
        if (freeBox < 2 && isOpenTimer3)
        {
            isOpenTimer3 = false;
            InvokeRepeating("titleTimerCall", 0, 1);
        }
    }
    /// <summary>
    /// Runs once a second and counts both free timers down with initTime, so each keeps its chest's
    /// remaining time. When initTime reaches 0, one more free chest is ready and the timer stops.
    /// If fewer than two are ready, it is restarted for the other one.
    /// </summary>
    void titleTimerCall()
    {
        initTime--;
        if (freeBoxTime1 > 0) freeBoxTime1--;
        if (freeBoxTime2 > 0) freeBoxTime2--;
        titleTimerLab.text = UtilTools.TimeSecs(initTime);
        // Example: initTime 100, freeBoxTime1 300, freeBoxTime2 100. After 100 ticks, time2 and
        // initTime reach 0 and time1 is at 200. freeBox becomes 1, and title sets initTime to 200
        // for the next run.
        if (initTime == 0)
        {
            isOpenTimer3 = true;
            freeBox = freeBox + 1;
            CancelInvoke("titleTimerCall");
            updateTitleBox();
            if (freeBox < 2)
            {
                title();
            }
            showContent();
        }
    }
    void updateTitleBox()
    {
        // box1 and box2 stand for the two free chests. With freeBox 1, box1 is white and box2 is
        // gray.
        for (int i = 1; i <= 2; i++)
        {
            UISprite sprite = FindGameObject("Container/title_bg/box" + i).GetComponent<UISprite>();
            if (i > freeBox)
            {
                sprite.color = Color.gray;
            }
            else
            {
                sprite.color = Color.white;
            }
        }
        updateBoxAnimator();

    }
    void showContent()
    {
        // With a free chest ready, the header shows the title_bg content; otherwise it shows the
        // countdown on bg4.
        if (freeBox >= 1)
        {
            _titleItem.spriteName = "title_bg";
            titleContent.SetActive(true);
            titleTimerLab.gameObject.SetActive(false);
        }
        else
        {
            _titleItem.spriteName = "bg4";
            titleContent.SetActive(false);
            titleTimerLab.gameObject.SetActive(true);
        }
    }
    void titleItemClick(GameObject btn)
    {
        // No request is sent while no free chest is ready.
        if (freeBox == 0)
        {
            UtilTools.ShowMessage(GameText.GetStr("box_nofree"), "[24fcff]");
            return;
        }
        HttpHelper.DictDelegate sucDel = delegate (JsonData data)
        {
            if (data == null)
            {
                Debug.LogError("box 229 get null json");
                return;
            }

            if (data["code"].Equals("0"))
            {
                JsonData boxData = data["data"]["free"];
                // Only timers at zero take the server's new value, so a countdown already running
                // keeps its value.
                if (freeBoxTime1 == 0)
                {
                    freeBoxTime1 = int.Parse(boxData["time1"].ToString());
                }
                if (freeBoxTime2 == 0)
                {
                    freeBoxTime2 = int.Parse(boxData["time2"].ToString());
                }
                if (initTime == 0)
                {
                    if (freeBoxTime1 != 0)
                    {
                        initTime = freeBoxTime1;
                    }
                    else if (freeBoxTime2 != 0)
                    {
                        initTime = freeBoxTime2;
                    }
                }
                if (freeBox == 0)
                {
                    UtilTools.ShowMessage(GameText.GetStr("box_nofree"), "[24fcff]");
                }
                // Spending a free chest lowers the count and then refreshes the header and box
                // sprites. title restarts the countdown if it had stopped.
                if (freeBox > 0)
                {
                    freeBox--;
                    showContent();
                    updateTitleBox();
                    title();
                }
            }
        };
        UtilTools.RequestOpenBox("/chest/free", string.Empty, 0, sucDel);
    }
    void updateBoxAnimator()
    {
        // The box1 animation plays only while a free chest is ready.
        if (freeBox > 0)
        {
            boxAnimator.enabled = true;
        }
        else
        {
            boxAnimator.enabled = false;
        }
    }
    void onItemCall(GameObject btn)
    {
        // Value is the slot index set in initItem1; indices below boxDataList.Count hold a chest.
        int newTag = ComponentData.Get(btn).Value;
        clickBoxIdx = newTag;
        if (newTag < boxDataList.Count)
        {
            int curState = boxDataList[newTag].state;
            if (curState == UNLOCK)
            {


                // On success the chest is removed from both lists at the same index, so later
                // chests move up a slot when updateItem1 redraws.
                HttpHelper.DictDelegate sucDel = delegate (JsonData data)
                {
                    if (data == null)
                    {
                        Debug.LogError("box 229 get null json");
                        return;
                    }

                    if (data["code"].Equals("0"))
                    {
                        boxDataList.RemoveAt(newTag);
                        _boxMaxTime.RemoveAt(newTag);
                        updateItem1();

                    }
                };

                UtilTools.RequestOpenBox("/chest/open", boxDataList[newTag].id.ToString(), 0, sucDel);


            }
            else if (curState == LOCK)
            {
                BoxLockTipWinController cBoxLockTipWinController = UI.Controller.UIManager.GetControler<BoxLockTipWinController>();
                if (cBoxLockTipWinController != null)
                {
                    cBoxLockTipWinController.id = boxDataList[newTag].id;
                    cBoxLockTipWinController.boxId = boxDataList[newTag].boxId;
                    cBoxLockTipWinController.costNum = boxDataList[newTag].diamond;
                    cBoxLockTipWinController.remainTime = boxDataList[newTag].time;
                    cBoxLockTipWinController.boxState = boxDataList[newTag].state;
                    // isLocking tells the tip window that another chest is counting down. It is
                    // forced false when the clicked chest is that same chest.
                    if (tempBoxId == cBoxLockTipWinController.id)
                    {
                        cBoxLockTipWinController.isLocking = false;
                    }
                    else
                    {
                        cBoxLockTipWinController.isLocking = isLocking;
                    }
                }
                UI.Controller.UIManager.CreateWin("BoxLockTipWin", false, null, false);
            }
            else if (curState == LOCKING)
            {
                // A LOCKING chest needs its diamond cost in hand before the tip window opens.
                if (GameDataMgr.PLAYER_DATA.Diamond < ((ulong)boxDataList[newTag].diamond))
                {
                    UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
                    return;
                }
                BoxLockTipWinController cBoxLockTipWinController = UI.Controller.UIManager.GetControler<BoxLockTipWinController>();
                if (cBoxLockTipWinController != null)
                {
                    cBoxLockTipWinController.id = boxDataList[newTag].id;
                    cBoxLockTipWinController.boxId = boxDataList[newTag].boxId;
                    cBoxLockTipWinController.costNum = boxDataList[newTag].diamond;
                    cBoxLockTipWinController.remainTime = boxDataList[newTag].time;
                    cBoxLockTipWinController.boxState = boxDataList[newTag].state;
                    if (tempBoxId == cBoxLockTipWinController.id)
                    {
                        cBoxLockTipWinController.isLocking = false;
                    }
                    else
                    {
                        cBoxLockTipWinController.isLocking = isLocking;
                    }
                }
                UI.Controller.UIManager.CreateWin("BoxLockTipWin", false, null, false);
            }
        }
        else
        {
            // Empty slots 7 to 9 can be bought; empty slots below that only show a message.
            if (newTag >= 6)
            {


                if (_vipLock[newTag - 6] == 1)
                {
                    tempValue = newTag - 6;
                    // Slots are bought in order, so any earlier purchasable slot still locked
                    // refuses this one. Example: clicking slot index 8 while _vipLock[0] is 1
                    // gives tempValue 2 and a message naming slots 7 and 9.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i < tempValue)
                        {
                            if (_vipLock[i] == 1)
                            {
                                UtilTools.ShowMessage(string.Format(GameText.GetStr("box_unlock_grid_tip"), (i + 7), (newTag + 1)), "[24fcff]");
                                return;
                            }
                        }
                    }


                    // The config key is 1 to 3 for slot indices 6 to 8, the same id later sent to
                    // /chest/unlockspace.
                    int gridBoxUnlock = Singleton<ConfigDataMgr>.getInstance().ChestBaseCfg.GetDataByKey(newTag - 5).diamond;
                    EventManager.DelegateType.MessageDialogCallback skCallBack = delegate ()
                    {
                        // The diamond check runs only after the player confirms the dialog.
                        if (GameDataMgr.PLAYER_DATA.Diamond < ((ulong)gridBoxUnlock))
                        {
                            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
                            return;
                        }

                        // The wait window is hidden again in receiveUnlockCall.
                        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f);
                        Dictionary<string, string> param = new Dictionary<string, string>();
                        param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                        param.Add("id", (newTag - 5).ToString());
                        HttpHelper.GetMgr().SendRequest(param, "/chest/unlockspace", receiveUnlockCall);

                    };
                    UtilTools.MessageDialog(GameText.Format("box_unlock_grid", gridBoxUnlock), "FFFFFF", "Center", skCallBack, null, false, string.Empty, "default");
                }
                else
                {
                    // Reached for an empty purchasable slot whose _vipLock entry is not 1.
                    UtilTools.ShowMessage(GameText.GetStr("box_lock1"), "[24fcff]");
                }
            }else
            {
                UtilTools.ShowMessage(GameText.GetStr("box_nobox"), "[24fcff]");
            }



        }
    }

    /// <summary>
    /// Sends /chest/unlock for the chest in the last clicked slot. receiveBoxCall handles the reply
    /// and starts the chest's countdown.
    /// </summary>
    public void boxLockFuck()
    {



        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f);
        Dictionary<string, string> param = new Dictionary<string, string>();
        param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        param.Add("id", boxDataList[clickBoxIdx].id.ToString());
        HttpHelper.GetMgr().SendRequest(param, "/chest/unlock", receiveBoxCall);


    }

    /// <summary>
    /// Drops the last clicked chest from both per-slot lists and redraws, without a request of its
    /// own.
    /// </summary>
    public void UpdateBoxForDiamond()
    {
        boxDataList.RemoveAt(clickBoxIdx);
        _boxMaxTime.RemoveAt(clickBoxIdx);
        updateItem1();


    }

    void receiveUnlockCall(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        // The reply content is not read. The slot chosen in onItemCall is marked bought and the
        // lock icons are redrawn.
        _vipLock[tempValue] = 0;
        updateLock();
    }
    void receiveBoxCall(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (data == null)
        {
            Debug.LogError("box 411 get null json");
            return;
        }

        if (data["code"].Equals("0"))
        {
            // The server's time becomes the chest's countdown, and LockUpdateItem1 switches it to
            // LOCKING so boxTimerUpdate counts it down.
            boxDataList[clickBoxIdx].time = int.Parse(data["data"]["time"].ToString());
            LockUpdateItem1(clickBoxIdx);
            // Restarts the slot timer if an earlier tick had cancelled it.
            if (!isOpenTimer1)
            {
                isOpenTimer1 = true;
                InvokeRepeating("boxTimerUpdate", 0, 1);
            }
        }
    }
    void initItem()
    {
        initItem1();
    }
    #region Box items

    void initItem1()
    {
        // Every slot gets its index and click handler, empty ones included, so empty purchasable
        // slots can be clicked.
        for (int i = 0; i < _typeItem.Length; i++)
        {
            ComponentData.Get(_typeItem[i].gameObject).Value = i;
            UIEventListener.Get(_typeItem[i].gameObject).onClick = onItemCall;
        }
        for (int i = 0; i < boxDataList.Count; i++)
        {
            if (i >= 9)
            {
                return;
            }
            _typeItem[i].Find("item").gameObject.SetActive(true);
            // Openable chests show the icon name mapped by GetIconWithName; others keep the
            // configured icon.
            if (boxDataList[i].state == UNLOCK)
            {
                _iconBox[i].spriteName = GetIconWithName(boxDataList[i].boxIcon);
            }
            else
            {
                _iconBox[i].spriteName = boxDataList[i].boxIcon;
            }
            // Scale comes from the chest's config category, with z set to 0.
            _iconBox[i].GetComponent<Transform>().localScale = new Vector3(getBoxSizeWithId(i), getBoxSizeWithId(i), 0);

            updateItem1Info(i);
            UILabel time_tab = _typeItem[i].transform.Find("item/time_tab").GetComponent<UILabel>();
            // Only LOCK chests show their time in time_tab; LOCKING chests show it on the slider
            // instead.
            if (boxDataList[i].state == LOCK)
            {
                time_tab.gameObject.SetActive(true);
                time_tab.text = UtilTools.TimeTransform(boxDataList[i].time);
            }
            else
            {
                time_tab.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Maps the chest's config category to an icon scale: 0 gives 0.9, 1 gives 1.1, and 2 to 5 give
    /// 1.15. An unknown category or a missing config entry gives 0.
    /// </summary>
    float getBoxSizeWithId(int n)
    {
        float f = 0;
        ChestCopyConfigItem cChestCopyConfigItem = Singleton<ConfigDataMgr>.getInstance().ChestCopyCfg.GetDataByKey(boxDataList[n].boxId);
        if (cChestCopyConfigItem == null)
        {
            return f;
        }
        switch (cChestCopyConfigItem.category)
        {
            case 0:
                f = 0.9f;
                break;
            case 1:
                f = 1.1f;
                break;
            case 2:
                f = 1.15f;
                break;
            case 3:
                f = 1.15f;
                break;
            case 4:
                f = 1.15f;
                break;
            case 5:
                {
                    f = 1.15f;
                }
                break;
            default:
                break;
        }
        return f;
    }

    /// <summary>
    /// LOCKING and any other state return an empty string, which updateItem1Info takes as the cue
    /// to show the cost box instead of a label.
    /// </summary>
    static string getState(int state)
    {
        string str = string.Empty;
        if (state == UNLOCK)
        {
            str = GameText.GetStr("box_open");
        }
        else if (state == LOCK)
        {
            str = GameText.GetStr("box_lock");
        }

        return str;
    }

    /// <summary>
    /// Marks the chest as counting and hides time_tab. The slider appears on the next
    /// boxTimerUpdate tick.
    /// </summary>
    void LockUpdateItem1(int index)
    {
        boxDataList[index].state = LOCKING;
        updateItem1Info(index);
        UILabel time_tab = _typeItem[index].transform.Find("item/time_tab").GetComponent<UILabel>();
        time_tab.gameObject.SetActive(false);
    }

    void updateItem1Info(int i)
    {
        UILabel state_tab = _typeItem[i].transform.Find("item/state_tab").GetComponent<UILabel>();
        Transform cost_container = _typeItem[i].transform.Find("item/cost_container").GetComponent<Transform>();
        string str = string.Empty;

        str = getState(boxDataList[i].state);

        if (str == string.Empty)
        {
            state_tab.gameObject.SetActive(false);
            cost_container.gameObject.SetActive(true);
            UILabel gem_count_tab = _typeItem[i].transform.Find("item/cost_container/gem_count_tab").GetComponent<UILabel>();
            // The cost shown is one per started 600 ticks of time. For example, time 1250 gives
            // 1250 / 600 = 2.08, rounded up to 3.
            gem_count_tab.text = UtilTools.GetShortStringNumber((int)Math.Ceiling(boxDataList[i].time * 1.0 / (5 * 60 * 2)));
        }
        else
        {
            state_tab.gameObject.SetActive(true);
            cost_container.gameObject.SetActive(false);
            state_tab.text = str;
        }
        // The background sprite is bg1, bg2 or bg3, depending on the state.
        _typeItem[i].transform.Find("item/bg").GetComponent<UISprite>().spriteName = "bg" + boxDataList[i].state;
    }

    void updateItem1()
    {
        // Hides all nine slots first, so a slot left empty after a removal is not drawn with stale
        // data.
        for (int i = 0; i < _typeItem.Length; i++)
        {
            _typeItem[i].Find("item").gameObject.SetActive(false);
        }
        initItem1();
    }
    void boxTimerUpdate()
    {
        // The red dot first follows the free chests only; updateInfo below turns it on again if
        // any slot chest is openable.
        if (freeBox > 0)
        {

            isHaveFreeOpen = true;
            MainBottomWinController mCon = UIManager.GetControler<MainBottomWinController>();
            if (mCon != null)
            {
                mCon.ShowBoxRed(true);
            }
        }
        else
        {
            isHaveFreeOpen = false;
            MainBottomWinController mCon = UIManager.GetControler<MainBottomWinController>();
            if (mCon != null)
            {
                mCon.ShowBoxRed(false);
            }
        }
        for (int i = 0; i < boxDataList.Count; i++)
        {



            updateInfo(i);
        }

        if (!isOpenTimer1)
        {
            timer1Call();
            CancelInvoke("boxTimerUpdate");
            return;
        }
    }
    void updateInfo(int i)
    {
        // Slots exist only for the first nine chests.
        if (i >= 9)
        {
            return;
        }
        // A counting chest flips to UNLOCK when its time reads 1, so it never counts down to 0.
        // With time 2, one tick lowers it to 1 and the next tick opens it.
        if (boxDataList[i].time == 1 && boxDataList[i].state != LOCK)
        {
            isLocking = false;
            boxDataList[i].state = UNLOCK;
            updateItem1Info(i);

        }
        if (boxDataList[i].state == LOCKING && boxDataList[i].time != 0)
        {
            isLocking = true;
            tempBoxId = boxDataList[i].id;
            if (!_sliderTable[i].gameObject.activeSelf)
            {
                _sliderTable[i].gameObject.SetActive(true);
            }
            boxDataList[i].time -= 1;
            _sliderValueTable[i].text = UtilTools.TimeSecs(boxDataList[i].time);
            // The slider shows the fraction left; for example, time 300 against a full length of
            // 600 gives 0.5.
            _sliderTable[i].value = (float)(boxDataList[i].time * 1.0 / _boxMaxTime[i]);
            // The countdown effect is attached once per chest, after removing any children the
            // icon already has.
            if (!boxDataList[i].isFirst)
            {
                boxDataList[i].isFirst = true;

                foreach (Transform child in _effectsArr[i])
                {
                    GameObject.Destroy(child.gameObject);
                }
                EffectObject eob = Singleton<EffectManager>.getInstance().addEffect(_effectsArr[i],
                        "Effects/Prefab/effect_309.prefab", true, 20, 1.0f, 1.0f);

                if (eob != null)
                {
                    eob.TransformName = "effect";
                    eob.setLocalScale(new Vector3(8f, 25, 0));
                    // Render order is set once the effect has loaded, relative to the icon's UI
                    // parent.
                    eob._loadComplete = (EffectObject next) =>
                    {
                        Transform ecTrans = _effectsArr[i].transform.Find("effect");
                        if (ecTrans != null)
                        {
                            UtilTools.SetEffectRenderQueueByUIParent(_effectsArr[i], ecTrans, 30);
                        }
                    };
                }
            }
        }
        else if (boxDataList[i].state == UNLOCK)
        {
            if (!isHaveFreeOpen)
            {
                isHaveFreeOpen = true;

                MainBottomWinController mCon = UIManager.GetControler<MainBottomWinController>();
                if (mCon != null)
                {
                    mCon.ShowBoxRed(true);
                }
            }
            if (_sliderTable[i].gameObject.activeSelf)
            {
                _sliderTable[i].gameObject.SetActive(false);
            }
            if (boxDataList[i].time != 0)
            {


                boxDataList[i].time = 0;

            }
            // effect1 is added once. While the countdown's effect is still present, every child is
            // removed, effect1 included, and the next tick adds effect1 again.
            if (_effectsArr[i].transform.Find("effect1") == null)
            {
                EffectPlayInBox(i, new Vector3(-29, -16, 0));
            }
            else
            {
                if (_effectsArr[i].transform.Find("effect") != null)
                {
                    foreach (Transform child in _effectsArr[i])
                    {
                        GameObject.Destroy(child.gameObject);
                    }
                }
            }



        }
        else
        {
            // LOCK chests have no slider and no effects.
            if (_sliderTable[i].gameObject.activeSelf)
            {
                _sliderTable[i].gameObject.SetActive(false);
            }
            foreach (Transform child in _effectsArr[i])
            {
                GameObject.Destroy(child.gameObject);
            }
        }
    }

    void EffectPlayInBox(int i, Vector3 pos)
    {
        
        // Switches the icon to the mapped name before playing the opening effect.
        _iconBox[i].spriteName = GetIconWithName(boxDataList[i].boxIcon);
        string boxPath = string.Empty;

        {
            boxPath = "Effects/Prefab/effect_308.prefab";
        }

        if (!boxPath.Equals(string.Empty))
        {
            EffectObject eob1 = Singleton<EffectManager>.getInstance().addEffect(_effectsArr[i],
            boxPath, true, 20, 1.0f, 1.0f);

            if (eob1 != null)
            {
                // updateInfo looks for the name effect1 to avoid adding the effect twice.
                eob1.TransformName = "effect1";
                eob1.setLocalPosition(pos);
                eob1._loadComplete = (EffectObject next) =>
                {
                    Transform ecTrans = _effectsArr[i].transform.Find("effect1");
                    if (ecTrans != null)
                    {
                        UtilTools.SetEffectRenderQueueByUIParent(_effectsArr[i], ecTrans, 30);
                    }
                };
            }

        }
    }
    /// <summary>
    /// Reapplies the render order to the countdown effect of slot n.
    /// </summary>
    void SetEffectPanel(int n)
    {
        Transform secTrans = _effectsArr[n].transform.Find("effect");
        if (secTrans != null)
        {
            UtilTools.SetEffectRenderQueueByUIParent(_effectsArr[n], secTrans, 30);

        }
    }

    /// <summary>
    /// Maps each base_box_o_ name to the base_box_c_ name with the same number; any other name
    /// gives an empty string.
    /// </summary>
    string GetIconWithName(string name)
    {
        string str = string.Empty;

        switch (name)
        {
            case "base_box_o_0":
                str = "base_box_c_0";
                break;
            case "base_box_o_1":
                str = "base_box_c_1";
                break;
            case "base_box_o_2":
                str = "base_box_c_2";
                break;
            case "base_box_o_3":
                str = "base_box_c_3";
                break;
            case "base_box_o_4":
                str = "base_box_c_4";
                break;
            case "base_box_o_5":
                {
                    str = "base_box_c_5";
                }
                break;
            default:
                break;
        }
        return str;
    }


    #endregion

    void timer1Call()
    {
    }
    public void UpdateWin()
    {
        // Starts the slot timer first, then draws the slots and the free-chest header. title
        // starts the free countdown if one is needed.
        InvokeRepeating("boxTimerUpdate", 0, 1);
        initItem();
        updateTitleBox();
        showContent();
        title();
    }


    public void DestoryCallBack()
    {
        // Stops both repeating timers started by UpdateWin and title.
        CancelInvoke("boxTimerUpdate");
        CancelInvoke("titleTimerCall");

    }
    void updateBoxRed(bool isRed)
    {
    }





    void BoxCreateData()
    {
        if ((_controller.boxData["item"].Keys.Contains("chest")))
        {
            JsonData datachest = _controller.boxData["item"]["chest"];
            for (int i = 0; i < datachest.Count; i++)
            {

                BoxHereData bhd = new BoxHereData();
                bhd.id = int.Parse(datachest[i]["id"].ToString());
                bhd.boxId = int.Parse(datachest[i]["chest_id"].ToString());
                bhd.boxIcon = UtilTools.GetBoxIconStr(bhd.boxId.ToString());
                bhd.time = int.Parse(datachest[i]["time"].ToString());
                bhd.diamond = int.Parse(datachest[i]["diamond"].ToString());
                bhd.state = int.Parse(datachest[i]["lock"].ToString());
                // lock 0 with time left means LOCKING, lock 0 with no time means UNLOCK, and any
                // other lock value means LOCK. Example: lock 0 and time 120 give LOCKING.
                if (bhd.state == 0)
                {
                    if (bhd.time > 0)
                    {
                        bhd.state = LOCKING;
                    }
                    else
                    {
                        bhd.state = UNLOCK;
                    }
                }
                else
                {
                    bhd.state = LOCK;
                }
                boxDataList.Add(bhd);

            }
        }
        if (_controller.boxData.Keys.Contains("space"))
        {
            JsonData dataspace = _controller.boxData["space"];
            for (int i = 0; i < dataspace.Count; i++)
            {
                // The space entries fill _vipLock in order.
                _vipLock[i] = int.Parse(dataspace[i].ToString());
            }
        }

        if ((_controller.boxData["item"].Keys.Contains("free")))
        {
            JsonData datafree = _controller.boxData["item"]["free"];
            freeBoxTime1 = int.Parse(datafree["time1"].ToString());
            freeBoxTime2 = int.Parse(datafree["time2"].ToString());
            // A free timer of 0 counts as a ready free chest, and initTime takes the smaller
            // nonzero timer. Example: time1 300 and time2 100 give freeBox 0 and initTime 100.
            if (freeBoxTime1 == 0)
            {
                freeBox++;
            }
            else
            {
                initTime = freeBoxTime1;
            }
            if (freeBoxTime2 == 0)
            {
                freeBox++;
            }
            else
            {
                if ((initTime != 0 && initTime > freeBoxTime2) || initTime == 0)
                {
                    initTime = freeBoxTime2;
                }
            }
        }
    }
}
