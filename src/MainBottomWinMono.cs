/*
 * Drives a five-slot bottom menu bar for either the "fight" or the "home" set, chosen by the
 * controller's ButtonType. Four of the slots switch between slide-in windows, and the middle slot
 * is the home slot. Awake binds the widgets, and Start lays out the bar and creates the four
 * windows. On each click, OnClickMenu updates _index and slides every window container sideways.
 * It then recomputes the slot targets with GetPosition into cached arrays and tweens the icons,
 * divider lines and highlight sprite to them with ShowMove. UpdateWin reapplies the same layout
 * without animation.
 */
using System;
using UI.Controller;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EventManager;

class MainBottomWinMono : MonoBehaviour
{
    private MainBottomWinController _controller;

    private UIWidget _menu;
    private UISprite _back;
    private Transform[] _lines;
    private GameObject[] _icons;
    private GameObject _leftArrow;
    private GameObject _rightArrow;

    private GameObject _bottomFightBg;
    private GameObject _bottomHomeBg;
    private GameObject _goBoxRed;
    private GameObject[] _labels;

    /// <summary>
    /// 界面管理，全部  fight  | home
    /// </summary>
    private List<ControllerMoveBase> _controllerList = new List<ControllerMoveBase>();
    /// <summary>
    /// Window names for each ButtonType. Position i here matches position i in _controllerList.
    /// Icons 0, 1, 3 and 4 map to list entries 0, 1, 2 and 3: from slot 2 up, the slot number minus
    /// one is used.
    /// </summary>
    private Dictionary<string, List<string>> _controllerName = new Dictionary<string, List<string>>()
    {
        { "fight", new List<string>{ "CuriseTroupeWin", "HeroMainWin" ,"BoxWin" ,"ChatMainWin"} },
        { "home", new List<string>{ "HomeShopWin", "HomeItemWin","MysticalTreeWin"  ,"ChatMainWin"} }
    };

    private float[] _controllerPosList = new float[] { -1600, -800, 0, 800, -1600 };
    /// <summary>
    /// Local y of an unselected icon, read once in Awake before any layout. _selectPosY lifts the
    /// selected icon 20 units above it.
    /// </summary>
    private float _unSelectPosY;
    private float _selectPosY;

    /// <summary>
    /// Targets computed by GetPosition and read by SetPosition and ShowMove. Four lines sit between
    /// the five icons.
    /// </summary>
    private Vector3[] _linePositionArray = new Vector3[4];
    private Vector3[] _iconPositionArray = new Vector3[5];
    private Vector3 _backPosition = Vector3.zero;
    /// <summary>
    /// Selected slot, from 0 to 4. It starts on the middle, home slot.
    /// </summary>
    private int _index = 2;

    public void OnDestroyCall()
    {
        _lines = null;
        _icons = null;
        _labels = null;
        _linePositionArray = null;
        _iconPositionArray = null;
        _controllerList.Clear();
        _controllerList = null;

        // ButtonType must be a key of _controllerName, or the dictionary indexer throws. The
        // windows are destroyed by name before the name table is cleared.
        for (int i = 0; i < _controllerName[_controller.ButtonType].Count; i++)
        {
            string str = _controllerName[_controller.ButtonType][i];
            UIManager.DestroyWin(str, false, null);
        }
        _controllerName.Clear();
        _controllerName = null;
    }

    void Awake()
    {
        _controller = UIManager.GetControler("MainBottomWin") as MainBottomWinController;
        FindObject(transform.Find("Container"));
        // Must follow FindObject, which fills _icons.
        _unSelectPosY = _icons[0].transform.localPosition.y;
        _selectPosY = _unSelectPosY + 20;
    }

    void Start()
    {
        // GetPosition fills the target arrays that SetPosition then applies, so this order is
        // required.
        GetPosition();
        SetPosition();
        SetArrow();
        _controllerList.Clear();
        // Controllers are added and windows created in name order, so _controllerList lines up
        // index for index with the name list.
        for (int i = 0; i < _controllerName[_controller.ButtonType].Count; ++i)
        {
            _controllerList.Add(UIManager.GetControler(_controllerName[_controller.ButtonType][i]) as ControllerMoveBase);
            UIManager.CreateWin(_controllerName[_controller.ButtonType][i], false, null, true);
        }
        // Only the label of the selected slot is shown.
        for (int i = 0; i < _labels.Length; ++i)
        {
            if (i == _index)
            {
                _labels[i].SetActive(true);
            }
            else
            {
                _labels[i].SetActive(false);
            }
        }
        GameFightMgr.GetGuideMgr().ShowOpenGuide();
    }

    private void GetPosition()
    {
        float posX = 0;
        float backWidth = _back.localSize.x;
        float menuWidth = _menu.localSize.x;
        float gapWidth = (menuWidth - backWidth) / (_icons.Length - 1);
        // All lines keep the current y of the first line.
        float posY = _lines[0].transform.localPosition.y;

        for (int i = 0; i < _icons.Length; ++i)
        {
            //现在图标会选择变大图标，所以加上y的单位
            float y = _unSelectPosY;
            if (i == _index)
            {
                // Centre of the wide slot: i gaps to its left plus half the back width, measured
                // from the menu's left edge.
                posX = (i * gapWidth) + backWidth / 2 - menuWidth / 2;
                if (i < _lines.Length)
                {
                    // The line after the selected slot sits on that slot's right edge, half a back
                    // width from its centre.
                    _linePositionArray[i] = new Vector3(posX + backWidth / 2, posY);
                }
                _backPosition = new Vector3(posX, _back.transform.localPosition.y);

                y = _selectPosY;
            }
            else if (i < _index)
            {
                posX = (i * gapWidth) + (gapWidth / 2) - menuWidth / 2;

                if (i < _lines.Length)
                {
                    _linePositionArray[i] = new Vector3(posX + gapWidth / 2, posY);
                }
            }
            else
            {
                // Slots right of the selection are shifted by one backWidth in place of one gap,
                // because the wide slot lies to their left.
                posX = ((i - 1) * gapWidth) + gapWidth / 2 - menuWidth / 2 + backWidth;
                if (i < _lines.Length)
                {
                    _linePositionArray[i] = new Vector3(posX + gapWidth / 2, posY);
                }
            }

            _iconPositionArray[i] = new Vector3(posX, y);
        }
    }

    /// <summary>
    /// Snaps icons, lines and the highlight to the cached targets with no animation.
    /// </summary>
    private void SetPosition()
    {
        for (int i = 0; i < _icons.Length; ++i)
        {
            _icons[i].transform.localPosition = _iconPositionArray[i];
        }

        for (int i = 0; i < _lines.Length; ++i)
        {
            _lines[i].transform.localPosition = _linePositionArray[i];
        }
        _back.transform.localPosition = _backPosition;
    }

    /// <summary>
    /// The arrows on the highlight sprite are hidden at the ends of the bar, slot 0 and slot 4.
    /// </summary>
    private void SetArrow()
    {
        if (_index == 0)
        {
            _leftArrow.SetActive(false);
            _rightArrow.SetActive(true);
        }
        else if (_index == 4)
        {
            _leftArrow.SetActive(true);
            _rightArrow.SetActive(false);
        }
        else
        {
            _leftArrow.SetActive(true);
            _rightArrow.SetActive(true);
        }
    }

    /// <summary>
    /// 屏幕重建后，刷新下位置
    /// </summary>
    public void UpdateWin()
    {
        // Uses the same layout math as GetPosition, but writes straight to the transforms. The
        // cached target arrays keep their last values.
        float posX = 0;
        float backWidth = _back.localSize.x;
        float menuWidth = _menu.localSize.x;
        float gapWidth = (menuWidth - backWidth) / (_icons.Length - 1);
        float posY = _lines[0].transform.localPosition.y;

        for (int i = 0; i < _icons.Length; ++i)
        {
            //现在图标会选择变大图标，所以加上y的单位
            float y = _unSelectPosY;
            if (i == _index)
            {
                posX = (i * gapWidth) + backWidth / 2 - menuWidth / 2;
                if (i < _lines.Length)
                {
                    _lines[i].transform.localPosition = new Vector3(posX + backWidth / 2, posY);
                }
                _back.transform.localPosition = new Vector3(posX, _back.transform.localPosition.y);

                y = _selectPosY;
            }
            else if (i < _index)
            {
                posX = (i * gapWidth) + (gapWidth / 2) - menuWidth / 2;

                if (i < _lines.Length)
                {
                    _lines[i].transform.localPosition = new Vector3(posX + gapWidth / 2, posY);
                }
            }
            else
            {
                posX = ((i - 1) * gapWidth) + gapWidth / 2 - menuWidth / 2 + backWidth;
                if (i < _lines.Length)
                {
                    _lines[i].transform.localPosition = new Vector3(posX + gapWidth / 2, posY);
                }
            }
            _icons[i].transform.localPosition = new Vector3(posX, y);
        }
    }

     /// <summary>
     /// 做位移动画
     /// </summary>
     /// <param name="preIndex">上个位置</param>
     /// <param name="index">新的位置</param>
    private void ShowMove(int preIndex, int index)
    {
        // One Hashtable is cleared and refilled for each iTween call.
        Hashtable args = new Hashtable();
        float t = 0.6F;
        // Only icons from the old slot to the new slot, inclusive, move; slots outside that range
        // keep the same x. The lines between them move as well. The line at the higher of the two
        // slots already has the right x either way.
        if (preIndex < index)
        {
            for (int i = preIndex; i <= index; ++i)
            {
                args.Clear();
                args.Add("time", t);
                args.Add("position", _iconPositionArray[i]);
                args.Add("islocal", true);
                args.Add("easetype", iTween.EaseType.easeOutExpo);
                iTween.MoveTo(_icons[i].gameObject, args);

                if (i < index)
                {
                    args.Clear();
                    args.Add("time", 0.6F);
                    args.Add("position", _linePositionArray[i]);
                    args.Add("islocal", true);
                    args.Add("easetype", iTween.EaseType.easeOutExpo);
                    iTween.MoveTo(_lines[i].gameObject, args);
                }
            }
        }
        else
        {
            for (int i = preIndex; i >= index; --i)
            {
                args.Clear();
                args.Add("time", t);
                args.Add("position", _iconPositionArray[i]);
                args.Add("islocal", true);
                args.Add("easetype", iTween.EaseType.easeOutExpo);
                iTween.MoveTo(_icons[i].gameObject, args);

                if (i < preIndex)
                {
                    args.Clear();
                    args.Add("time", 0.6F);
                    args.Add("position", _linePositionArray[i]);
                    args.Add("islocal", true);
                    args.Add("easetype", iTween.EaseType.easeOutExpo);
                    iTween.MoveTo(_lines[i].gameObject, args);
                }
            }
        }

        // The highlight always tweens to the selected slot's centre.
        args.Clear();
        args.Add("time", t);
        args.Add("position", _backPosition);
        args.Add("islocal", true);
        args.Add("easetype", iTween.EaseType.easeOutExpo);
        iTween.MoveTo(_back.gameObject, args);
    }

    /// <summary>
    /// Handles a tap on icon go, whose ComponentData.Tag holds the slot number set in FindObject.
    /// It checks FuncIsOpen and ignores the current slot. It then publishes MenuIndex, exits the
    /// old window and slides every container. Next it enters the new window or the home slot, and
    /// finally moves the bar.
    /// </summary>
    private void OnClickMenu(GameObject go)
    {
        //记录这个按钮记录点击的位置
        int preIndex = _index;
        //得到当前点击的位置
        int index = go.GetComponent<ComponentData>().Tag;

        // 判断条件是否满足
        if (!FuncIsOpen(index))
            return;

        // 如果是当前界面
        if (preIndex == index)
        {
            return;
        }
        // MenuIndex must be set before OnBottomChange, which broadcasts it.
        _controller.MenuIndex = index;
        OnBottomChange();

        // 向左滑动界面
        _controllerList[preIndex < 2 ? preIndex : preIndex - 1].ExitMainWin();

        // Container i goes to x = (newindex - i) * -800. From list entry 2 up, newindex drops by
        // one when the target slot is 2 or more. Example: slot 2 gives -1600, -800, 800, 1600, so
        // every window is off screen. Slot 3 gives -2400, -1600, 0, 800, which brings list entry 2
        // into view.
        for (int i = 0; i < _controllerList.Count; i++)
        {
            int newindex = index;
            if (index >= 2 && i >= 2)
            {
                newindex--;
            }
            ShowMoveWin(_controllerList[i].MoveContainer, (newindex - i) * -800);
        }

        // Slot 2 has no window of its own. It refreshes achievement and red-dot data, and it
        // starts the guide named after ButtonType.
        if (index == 2)
        {
            /// 成就信息
            Assets.Scripts.UI.Achievement.AchieveHallRed.isHall = true;
            Assets.Scripts.UI.Achievement.AchieveHallRed.AskAchievementData();

            //主页面  
            HomeHallWinController ctrl = UIManager.GetControler<HomeHallWinController>();
            if (ctrl != null)
            {
                ctrl.RefreshRed();
            }
            //隐藏货币和主页面
            UtilTools.HideMoneyTopWin();
            UtilTools.HideMainWin(true);
            delayShowGuide();

            //引导流程
            if (_controller.ButtonType.Equals("fight"))
            {
                GameFightMgr.GetGuideMgr().EnterGuide("MainWin");
            }
            else
            {
                GameFightMgr.GetGuideMgr().EnterGuide("HomeHallWin");
            }
        }
        else
        {
            //显示货币和主页面
            UtilTools.ShowMoneyTopWin();
            UtilTools.HideMainWin(false);
            //向右滑动界面
            _controllerList[index < 2 ? index : index - 1].EnterMainWin();
            //引导流程
            GameFightMgr.GetGuideMgr().EnterGuide(_controllerList[index < 2 ? index : index - 1].getWinName());
        }
        // _index must change before GetPosition, which reads it. GetPosition must run before
        // ShowMove, which animates to the arrays it fills.
        _index = index;
        _labels[preIndex].SetActive(false);
        _labels[_index].SetActive(true);

        GetPosition();
        ShowMove(preIndex, _index);
        SetArrow();
    }

    //判断是否满足功能开放条件
    private bool FuncIsOpen(int index)
    {
        // Slot 2, and any slot without a case, falls through to true in both sets.
        bool state = true;
        // Any ButtonType other than "fight" uses the home-set checks.
        if (_controller.ButtonType == "fight")
        {
            switch (index)
            {
                case 0:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_3, true);
                    break;
                case 1:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_2, true);
                    break;
                case 3:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_1, true);
                    break;
                case 4:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_11, true);
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (index)
            {
                case 0:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_10, true);
                    break;
                case 1:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_9, true);
                    break;
                case 2:
                    break;
                case 3:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_7, true);
                    break;
                case 4:
                    state = FunctionOpenUtil.IsShowBtn(FuncLimitType.open_11, true);
                    break;
                default:
                    break;
            }
        }
        return state;
    }

    private void delayShowGuide()
    {
        GameFightMgr.GetGuideMgr().ShowOpenGuide();
    }

    //主页面养成左右滑动
    public void ShowMoveWin(GameObject go, float pos)
    {
        // Only x is tweened, over 0.4 seconds with easeInOutExpo. The bar's own tweens take 0.6
        // seconds.
        Hashtable args = new Hashtable();
        args.Clear();
        args.Add("time", 0.4F);
        args.Add("x", pos);
        args.Add("islocal", true);
        args.Add("easetype", iTween.EaseType.easeInOutExpo);
        iTween.MoveTo(go, args);
    }

    IEnumerator OpenMainWin()
    {
        UIManager.CreateWinByAction("HeroMainWin", null);
        return null;
    }

    void FindObject(Transform tr)
    {
        // HideBar moves the whole container 500 units down.
        if (_controller.HideBar)
        {
            tr.localPosition = new Vector3(0, -500, 0);
        }
        else
        {
            tr.localPosition = new Vector3(0, 0, 0);
        }
        _menu = tr.Find("menu").GetComponent<UIWidget>();
        _back = tr.Find("menu/back").GetComponent<UISprite>();
        _leftArrow = _back.transform.Find("left").gameObject;
        _rightArrow = _back.transform.Find("right").gameObject;
        _bottomFightBg = tr.Find("fight").gameObject;
        _bottomHomeBg = tr.Find("home").gameObject;
        _icons = new GameObject[] { tr.Find("menu/icon1").gameObject, tr.Find("menu/icon2").gameObject, tr.Find("menu/icon3").gameObject, tr.Find("menu/icon4").gameObject, tr.Find("menu/icon5").gameObject };
        _lines = new Transform[] { tr.Find("menu/line1"), tr.Find("menu/line2"), tr.Find("menu/line3"), tr.Find("menu/line4") };
        _labels = new GameObject[] { tr.Find("menu/icon1/lb").gameObject, tr.Find("menu/icon2/lb").gameObject, tr.Find("menu/icon3/lb").gameObject, tr.Find("menu/icon4/lb").gameObject, tr.Find("menu/icon5/lb").gameObject };

        // Each icon's Tag is set to its slot for OnClickMenu. Its sprite name is built from
        // ButtonType and slot, for example main_fight_3.
        for (int i = 0; i < _icons.Length; ++i)
        {
            UIEventListener.Get(_icons[i]).onClick = OnClickMenu;
            _icons[i].GetComponent<ComponentData>().Tag = i;
            _icons[i].transform.Find("Sprite").GetComponent<UISprite>().spriteName = "main_" + _controller.ButtonType + "_" + i;
        }

        // Label text keys are one-based: slot 0 reads fight_bottom_label1 in the fight set.
        for (int i = 0; i < _labels.Length; ++i)
        {
            _labels[i].GetComponent<UILabel>().text = GameText.GetStr(_controller.ButtonType + "_bottom_label" + (i + 1));
        }

        // The red dot sits on icon 3, which maps to list entry 2, BoxWin in the fight set.
        _goBoxRed = _icons[3].transform.Find("red").gameObject;
        _back.spriteName = "bottom_" + _controller.ButtonType + "_0";

        // Any ButtonType other than "fight" shows the home background.
        _bottomFightBg.SetActive(_controller.ButtonType.Equals("fight"));
        _bottomHomeBg.SetActive(!_controller.ButtonType.Equals("fight"));
    }

    public void ShowBoxRed(bool show)
    {
        // _goBoxRed stays null until FindObject has run, and the call then does nothing.
        if (_goBoxRed != null)
            _goBoxRed.SetActive(show);
    }

    public void EnterMenu(int index)
    {
        // Indexes outside 0 to 4 are ignored. Valid ones pass through the same open check and
        // same-slot check as a click.
        if (_icons.Length > index && index >= 0)
            OnClickMenu(_icons[index]);
    }

    #region Events

    /// <summary>
    /// Sends BOTTOM_CHANGE carrying the new menu index and the ButtonType.
    /// </summary>
    private void OnBottomChange()
    {
        EventMultiArgs earg = new EventMultiArgs();
        earg.AddArg("menuIndex", _controller.MenuIndex);
        earg.AddArg("type", _controller.ButtonType);
        EventSystem.CallEvent(EventID.BOTTOM_CHANGE, earg, false);
    }

    #endregion
}
