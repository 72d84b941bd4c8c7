/*
 * Runs the family form used both to create a family and to edit the current one, with eType on the
 * controller choosing the mode. In create mode the user fills in name and notice and picks an
 * icon, a join-limit type and a charm threshold. The create button then checks the inputs and
 * diamonds before calling CreatFamily. In change mode the form is filled from FAMILY_DATA, and
 * closing the window sends the edit through ChangeFamily. Icon picks come back from the picker
 * window through the UPDATE_FAMILY_ICON event, registered in ReplaceAwake and removed in
 * DestoryCallBack.
 */
using UnityEngine;
using MyExtensionMethod;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using Utils;

public class FamilyCreateMono : BaseMono
{
    FamilyCreateController _ctrl;
    /// <summary>
    /// Text keys for the limit types. limitIndex is 1-based into this list, so index 1 uses
    /// family_create_limit0 and index 2 uses family_create_limit1.
    /// </summary>
    private readonly List<string> limitList = new List<string>{ "family_create_limit0", "family_create_limit1"};
    GameObject _closeBtn;
    UIInput _nameInput;
    UIInput _noticeInput;
    GameObject _lookIconBtn;
    GameObject _limitPre, _limitNext;
    UILabel _limitLb;
    GameObject _charmPre, _charmNext;
    UILabel _charmLb;
    GameObject _charmContainer;

    /// <summary>
    /// The charm threshold moves in steps of 100 and starts at 100 in create mode. The decrease
    /// handler won't take it below one step.
    /// </summary>
    const int  CHARM_ADD_STEP=100;
    int _charmValue;
    int limitIndex = 1;
    int _iconId = 1;

    UISprite _familyIcon;

    GameObject _createBtn;
    UILabel _createCostLb;

    UILabel _titleLb;
    UILabel _familyNameLb;
    GameObject _nameContainer;

    /// <summary>
    /// Diamond price shown on the create button and checked with DiamondEnough before a create
    /// request is sent.
    /// </summary>
    int createCost = 500;

    protected override void ReplaceAwake()
    {
        _ctrl = UI.Controller.UIManager.GetControler<FamilyCreateController>();
        _closeBtn = FindGameObject("Container/closeBtn");
        _createBtn = FindGameObject("Container/createBtn");
        _createCostLb = this.FindComponent<UILabel>("Container/createBtn/value");
        _familyIcon = this.FindComponent<UISprite>("Container/icon");
        _titleLb = this.FindComponent<UILabel>("Container/title_lab");
        _familyNameLb = this.FindComponent<UILabel>("Container/familyName");
        _nameContainer = FindGameObject("Container/nameContainer");

        _nameInput = this.FindComponent<UIInput>("Container/nameContainer/nameInput");
        _noticeInput = this.FindComponent<UIInput>("Container/noticeInput");
        _lookIconBtn = FindGameObject("Container/lookIconBtn");
        _limitPre = FindGameObject("Container/typeContainer/pre");
        _limitNext = FindGameObject("Container/typeContainer/next");
        _limitLb = this.FindComponent<UILabel>("Container/typeContainer/Label");
        _charmPre = FindGameObject("Container/charmContainer/pre");
        _charmNext = FindGameObject("Container/charmContainer/next");
        _charmLb = this.FindComponent<UILabel>("Container/charmContainer/Label");
        _charmContainer = FindGameObject("Container/charmContainer");

        _nameInput.defaultText = GameText.GetStr("family_input_default0");
        _noticeInput.defaultText = GameText.GetStr("family_input_default1");
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.UPDATE_FAMILY_ICON, OnUpdateFamilyIcon);
        // Layout depends on the mode: create shows the create button and the name input, while
        // change shows the fixed family name label instead.
        _titleLb.text = GameText.GetStr(_ctrl.eType == FamilyCreateType.Create ? "family_create_title" : "family_change_title");
        _createBtn.SetActive(_ctrl.eType == FamilyCreateType.Create);
        _familyNameLb.gameObject.SetActive(_ctrl.eType == FamilyCreateType.Change);
        _nameContainer.SetActive(_ctrl.eType == FamilyCreateType.Create);
    }

    void Start()
    {
        UIEventListener.Get(_closeBtn).onClick = ToBack;
        UIEventListener.Get(_lookIconBtn).onClick = ToLookAndChooseIcon;
        UIEventListener.Get(_limitPre).onClick = OnPreTypeHandler;
        UIEventListener.Get(_limitNext).onClick = OnNextTypeHandler;
        UIEventListener.Get(_charmPre).onClick = OnDelCharmHandler;
        UIEventListener.Get(_charmNext).onClick = OnAddCharmHandler;
        UIEventListener.Get(_createBtn).onClick = OnCreateFamily;

        _createCostLb.text = createCost.ToString();
        // In change mode these defaults are overwritten, so the form opens with the family's
        // current icon, notice, limit type and charm.
        _charmValue = CHARM_ADD_STEP;

        if (_ctrl.eType == FamilyCreateType.Change)
        {
            _familyNameLb.text = GameDataMgr.FAMILY_DATA.FamilyName;
            _noticeInput.value = GameDataMgr.FAMILY_DATA.Notice;
            _iconId = GameDataMgr.FAMILY_DATA.Icon;
            limitIndex = GameDataMgr.FAMILY_DATA.LimitType;
            _charmValue = GameDataMgr.FAMILY_DATA.NeedCharm;
        }
        _familyIcon.spriteName = _iconId.ToString();
        UpdateLimit();
    }

    void ToBack(GameObject go)
    {
        // Change mode hides the create button, so closing the window is what submits the edit with
        // the current form values.
        if (_ctrl.eType==FamilyCreateType.Create) 
        {
              _ctrl.ToBack(go);
        }
        else
        {
            _ctrl.ChangeFamily(_iconId, _noticeInput.value, limitIndex, _charmValue);
        }
    }

    public void UpdateWin()
    {
    }

    public void DestoryCallBack()
    {
        // Pairs with the registration in ReplaceAwake. The controller calls this from
        // UIDestroyCallback.
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.UPDATE_FAMILY_ICON, OnUpdateFamilyIcon);
    }

    void ToLookAndChooseIcon(GameObject go)
    {
        FamilyChangeIconController.OpenBySelectId(_iconId);
    }

    void OnUpdateFamilyIcon(EventManager.EventMultiArgs args)
    {
        if (args != null)
        {
            _iconId = args.GetArg<int>("iconId");
            _familyIcon.spriteName = _iconId.ToString();
        }
    }

    void OnPreTypeHandler(GameObject go)
    {
        // Lower bound of the 1-based index. A click at index 1 only shows a message.
        if (limitIndex <= 1)
        {
            UtilTools.ShowMessage(GameText.GetStr("no_other_choise"), "[24fcff]");
            return;
        }
        limitIndex--;
        UpdateLimit();
    }

    void OnNextTypeHandler(GameObject go)
    {
        // With two entries, index 2 is the last. Moving to 3 would go past the end of limitList.
        if (limitIndex + 1 > limitList.Count)
        {
            UtilTools.ShowMessage(GameText.GetStr("no_other_choise"), "[24fcff]");
            return;
        }
        limitIndex++;
        UpdateLimit();
    }

    void UpdateLimit()
    {
        // The clamp keeps an index of 0 or less on the first key. Any index other than 1 enables
        // the charm controls, so index 2 shows them and index 1 grays them out.
        _limitLb.text = GameText.GetStr(limitList[(limitIndex - 1) <= 0 ? 0 : limitIndex - 1]);
        GrayCharmContainer(limitIndex != 1);
    }


    /// <summary>
    /// 魅力值按钮置灰
    /// </summary>
    void GrayCharmContainer(bool isShow)
    {
        // When enabled, the decrease button shows only above 100; for example, 200 shows it and
        // 100 hides it. When disabled, both buttons hide, the label empties and the container is
        // grayed, while _charmValue keeps its value.
        if (isShow)
        {
            _charmPre.SetActive(_charmValue > CHARM_ADD_STEP);
            _charmNext.SetActive(true);
            UtilTools.RevertGray(_charmContainer, true);
            _charmLb.text = _charmValue.ToString();
        }
        else
        {
            _charmPre.SetActive(false);
            _charmNext.SetActive(false);
            _charmLb.text = string.Empty;
            UtilTools.SetGray(_charmContainer);
        }
    }

    void OnDelCharmHandler(GameObject go)
    {
        // Floor at one step: 200 goes to 100, and at 100 a click changes nothing.
        if (_charmValue > CHARM_ADD_STEP)
        {
            _charmValue -= CHARM_ADD_STEP;
            UpdateCharmShow();
        }
    }


    void OnAddCharmHandler(GameObject go)
    {
        _charmValue += CHARM_ADD_STEP;
        UpdateCharmShow();
    }

    void UpdateCharmShow() {
        _charmPre.SetActive(_charmValue > CHARM_ADD_STEP);
        _charmLb.text = _charmValue.ToString();
    }


    void OnCreateFamily(GameObject go)
    {
        // Name and notice must both be non-empty, checked in that order. Each failure stops with
        // its own message before the diamond check.
        if (_nameInput.value== string.Empty)
        {
            UtilTools.ShowMessage(GameText.GetStr("family_create_msg0"), "[24fcff]");
            return;
        }
        if (_noticeInput.value == string.Empty)
        {
            UtilTools.ShowMessage(GameText.GetStr("family_create_msg1"), "[24fcff]");
            return;
        }
        if (GameDataMgr.PLAYER_DATA.DiamondEnough(createCost))
        {
            _ctrl.CreatFamily(_iconId, _nameInput.value, _noticeInput.value, limitIndex, _charmValue);
        }
        else
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
        }
    }
}
