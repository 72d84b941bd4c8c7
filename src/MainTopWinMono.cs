/*
 * Fills the top bar with the player's icon, name, gold, diamonds, fight value, level, experience
 * and charm from GameDataMgr, and opens other windows from its buttons. Awake binds the widgets
 * and click handlers and registers for name changes, and OnDestroy removes that registration.
 * Start runs a full UpdateWin, while UpdateMoneyInfo and ShowExpLabel give narrower refreshes for
 * the controller.
 */
using EventManager;
using MyExtensionMethod;
using UI.Controller;
using UnityEngine;

class MainTopWinMono : MonoBehaviour
{
    MainTopWinController _controller;
    private UILabel _name;
    private UILabel _money;
    private UILabel _diamond;
    private UILabel _fightPoint;
    private UILabel _level;
    private UILabel _exp;
    private UILabel _charm;
    private UISlider _expSlider;
    private UISlider _charmSlider;
    private UISprite _headIcon;
    private GameObject _addMoney;
    private GameObject _addDiamond;
    private GameObject _charmBtn;

    private void Awake()
    {
        _controller = UIManager.GetControler("MainTopWin") as MainTopWinController;
        FindObject(transform.Find("Container"));
        UIEventListener.Get(_addDiamond).onClick = OnClickAddDiamond;
        UIEventListener.Get(_addMoney).onClick = OnClickAddGold;
        UIEventListener.Get(_headIcon.gameObject).onClick = OnChangeIconCall;
        UIEventListener.Get(_charmBtn).onClick = OnCharmClick;
        // Paired with the RemoveEvent in OnDestroy, so the handler is dropped along with the
        // object.
        EventSystem.RegisterEvent(EventID.PLAYER_NAME_CHANGE, OnPlayerNameChange);
    }

    private void OnDestroy()
    {
        EventSystem.RemoveEvent(EventID.PLAYER_NAME_CHANGE, OnPlayerNameChange);
    }

    private void Start()
    {
        UpdateWin();
    }

    private void OnClickAddGold(GameObject go)
    {
        UtilTools.CreatePointGoldWin();
    }

    private void OnClickAddDiamond(GameObject go)
    {
        UtilTools.ShowRechargeWin();
    }


    public void ShowExpLabel()
    {
        if (_exp != null)
        {
            // The gain shown is exp_one from the config entry keyed by the player's levelCard.
            // Nothing is shown when there is no such entry.
            NormalCopyConfigItem cfg = Utils.Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(GameDataMgr.PLAYER_DATA.levelCard);
            if (cfg != null)
            {
                UtilTools.ShowExpLabel(_exp.gameObject, cfg.exp_one.ToString(), "[69ff1f]+");
            }
        }
    }

    public void UpdateWin()
    {
        _headIcon.spriteName = GameDataMgr.PLAYER_DATA.Icon;
        _name.text = GameDataMgr.PLAYER_DATA.Name;

        UpdateMoneyInfo();

        _fightPoint.text = GetValue(GameDataMgr.PLAYER_DATA.PlayerFightVal);

        _level.text = GameText.Format("dog_level", GameDataMgr.PLAYER_DATA.Level);
        //经验
        _exp.text = (((float)GameDataMgr.PLAYER_DATA.Exp / (float)GameDataMgr.PLAYER_DATA.MaxExp) * 100).ToString("f2") + "%";
        // The fill is Exp / MaxExp, or full when MaxExp is 0. For example, 250 of 1000 gives 0.25,
        // which the label above shows as 25.00%.
        if (GameDataMgr.PLAYER_DATA.MaxExp != 0)
        {
            _expSlider.value = (float)GameDataMgr.PLAYER_DATA.Exp / (float)GameDataMgr.PLAYER_DATA.MaxExp;
        }
        else
        {
            _expSlider.value = 1;
        }

        // 魅力值
        int t = GameDataMgr.HERO_DATA_MGR.GetTotalCharm();
        // Charm fill is current charm over the heroes' total charm, or full when that total is 0.
        if (t != 0)
            _charmSlider.value = (float)GameDataMgr.PLAYER_DATA.CurrentCharm / (float)t;
        else
            _charmSlider.value = 1;

        _charm.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.CurrentCharm);
    }

    private void OnPlayerNameChange(EventMultiArgs args)
    {
        _name.text = GameDataMgr.PLAYER_DATA.Name;
    }

    public void UpdateMoneyInfo()
    {
        _money.text = GetValue(GameDataMgr.PLAYER_DATA.Gold);
        _diamond.text = GetValue(GameDataMgr.PLAYER_DATA.Diamond);
    }

    /// <summary>
    /// Gold, diamonds and fight value all share this short-number format.
    /// </summary>
    private string GetValue(ulong value)
    {
        return UtilTools.GetShortStringNumber(value);
    }

    private void OnCharmClick(GameObject btn)
    {
        UIManager.CreateWin("CleanShopWin", false, null, false);
    }

    private void OnChangeIconCall(GameObject sender)
    {
        UIManager.CreateWin("UserSetWin", false, null, false);
    }

    private void FindObject(Transform tr)
    {
        _name = tr.Find("name").GetComponent<UILabel>();
        _money = tr.Find("money/Label").GetComponent<UILabel>();
        _diamond = tr.Find("diamond/Label").GetComponent<UILabel>();
        _fightPoint = tr.Find("fightpoint/Label").GetComponent<UILabel>();
        _level = tr.Find("exp/level").GetComponent<UILabel>();
        _exp = tr.Find("exp/point").GetComponent<UILabel>();
        _expSlider = tr.Find("exp/slider").GetComponent<UISlider>();
        _charmSlider = tr.Find("charm/slider").GetComponent<UISlider>();
        _charm = tr.Find("charm/Label").GetComponent<UILabel>();
        _addMoney = tr.Find("money/add").gameObject;
        _addDiamond = tr.Find("diamond/add").gameObject;
        _headIcon = tr.Find("head").GetComponent<UISprite>();
        _charmBtn = tr.Find<GameObject>("charm/add");
    }
}
