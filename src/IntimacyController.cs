/*
 * Runs the intimacy window in one of two modes chosen by eType: feeding fruit to the selected
 * hero, or browsing the hero's unlockable actions. OpenByType stores the mode and hero before
 * creating the window, so the creation callback and IntimacyMono both see them. Tapping a fruit
 * goes through AddIntimacy to a /love/eat request. Its reply removes the fruit from tree data,
 * sets the hero's new intimacy, may open IntimacyDialogController to announce a newly reached
 * action, and refreshes the window through IntimacyMono and the UPDATE_INTIMACY event.
 */
using Utils;
using UI.Controller;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using EventManager;

public class IntimacyController : ControllerBase
{
    private IntimacyMono _mono;
    public int eType = 1; // 1?????? 2?????
    public List<IntimacyDateConfigItem> DateList = new List<IntimacyDateConfigItem>();

    public HeroData.HeroCell selectHero = null;
    private int _eatId;
    private Vector3 _movePosition;
    private string[] _actionNames;

    public IntimacyController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new[] { "UI/MysticalTree/IntimacyWin.prefab" };
    }

    private void OnUpdateWin()
    {
        if (_mono != null)
            _mono.UpdateWin();
    }

    protected override void UICreateCallback()
    {
        // ???????
        if (DateList.Count == 0)
        {
            // Fills the cached date list once, from config keys 1 through 8, skipping missing
            // keys. The list is not cleared on destroy, so later openings reuse it.
            for (var i = 1; i < 9; i++)
            {
                var d = ConfigDataMgr.getInstance().IntimacyDateConfig.GetDataByKey(i);
                if (d != null)
                    DateList.Add(d);
            }
        }

        if(eType == 1)
        {
            var ctrl = UIManager.GetControler<TreeBagWinController>();
            ctrl.GetTreeFruitCount();
        }

        _mono = winObject.AddComponent<IntimacyMono>();
    }

    protected override void UIDestroyCallback()
    {
        // Resets the mode on close, so a later window opened without OpenByType starts in mode 1.
        eType = 1;
        if (_mono!=null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }

    public static void OpenByType(int type = 1, HeroData.HeroCell selectHero = null)
    {
        var ctrl = UIManager.GetControler<IntimacyController>();
        if (ctrl != null)
        {
            // Mode and hero are set before CreateWin because UICreateCallback and
            // IntimacyMono.Start read them when the window is built.
            ctrl.eType = type;
            ctrl.SetHeroData(selectHero);
            UIManager.CreateWin("IntimacyWin");
        }
    }

    public void SetHeroData(HeroData.HeroCell hero = null)
    {
        selectHero = hero;
        // Splits the hero's comma-separated action names; OnEatFruit later indexes this array with
        // a date entry's key minus one.
        _actionNames = selectHero.Config.action_name.Split(',');
    }

    public void AddIntimacy(FruitData fruitData, Vector3 localPosition)
    {
        if (winObject != null)
        {
            // The reply handler reads these two fields, so they always hold the most recently
            // tapped fruit and its position.
            _eatId = fruitData.type;
            _movePosition = localPosition;
            if (fruitData.num <= 0)
            {
                UtilTools.ShowMessage(GameText.GetStr("Intimacy_no_enough"), "[24fcff]");
                return;
            }
            
            EatFruit(_eatId);
        }
    }

    private void EatFruit(int index)
    {
        Dictionary<string, string> query = new Dictionary<string, string>();
        query.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        query.Add("id", index.ToString());
        query.Add("heroid", selectHero.uuid);

        LogSys.LogWarning("----->Trreee");
        HttpHelper.GetMgr().SendRequest(query, "/love/eat", (JsonData data) => { OnEatFruit(data); });
    }

    private void OnEatFruit(JsonData data)
    {
        if (!IsBackSucc(data))
            return;
        
        // Local fruit and intimacy change only after the server reports success and the fruit is
        // actually removed from tree data.
        var isSucc = GameDataMgr.TREE_DATA.DelOneFruit(_eatId);
        if (isSucc)
        {
            var fruitData = ConfigDataMgr.getInstance().IntimacyBaseCfg.GetDataByKey(_eatId);
            if (fruitData != null)
            {
                // Finds the first date entry above the hero's intimacy before this meal, so the
                // threshold compares the old and new values.
                var closeId = GetCloseIntimacty(selectHero.Intimacty);
                var d = ConfigDataMgr.getInstance().IntimacyDateConfig.GetDataByKey(closeId);

                // With no entry found, the threshold defaults to 101, which is above the 100 cap
                // applied below.
                var progress = d != null ? d.progress : 101;
                var hasUnlock = selectHero.Intimacty < progress;

                // The server's value replaces the hero's intimacy outright; it is also compared
                // with the threshold the hero was still below.
                var addValue = float.Parse(data["data"]["intimacy"].ToString());
                //?????????????
                if (addValue >= progress)
                {
                    if (hasUnlock)
                    {
                        int id = d != null ? d.action : 1;
                        var v1 = GameText.GetStr("_"+id);

                        int key = d != null ? int.Parse(d.key)-1 : _actionNames.Length; //key??????1??0??×?
                        var v2 = key >= _actionNames.Length ? string.Empty : _actionNames[key];
                        var v3 = GameText.Format("Intimacy_action_unlock", v2);
                        IntimacyDialogController.Open(v3);
                    }
                }
                
                // Clamps the stored intimacy to at most 100 after taking the server value.
                selectHero.SetIntimacty(addValue);
                if (selectHero.Intimacty > 100)
                    selectHero.SetIntimacty(100);


                if (_mono != null)
                {
                    _mono.MoveFruit(fruitData.quality, _eatId, _movePosition);
                    // The list is reloaded before the event fires, so the UpdateWin that
                    // IntimacyMono registered for UPDATE_INTIMACY rebuilds the grid from fresh
                    // fruit counts.
                    _mono.UpadteListData();
                }

                EventManager.EventMultiArgs arg = new EventManager.EventMultiArgs();
                arg.AddArg("add", fruitData.add_intimacy);
                EventManager.EventSystem.CallEvent(EventManager.EventID.UPDATE_INTIMACY, arg);

            }
        }
    }

    public static bool IsBackSucc(JsonData data)
    {
        // Treats a response as successful when its code field equals the string "0".
        return data["code"].Equals("0");
    }

    /// <summary>
    /// ??????????????
    /// </summary>
    /// <returns>The close intimacty.</returns>
    /// <param name="value">Value.</param>
    /// <param name="key">Key.</param>
    private int GetCloseIntimacty(float value, int key = 1)
    {
        // Walks the date entries recursively, one key at a time. With progress values 0, 10 and 30
        // for keys 1 to 3, a value of 15 moves on from key 1 and returns 3 at key 2. Reaching the
        // last entry returns its own key. A value below the first threshold, or exactly equal to
        // the next entry's progress, falls through to 0.
        var d1 = ConfigDataMgr.getInstance().IntimacyDateConfig.GetDataByKey(key);
        var d2 = ConfigDataMgr.getInstance().IntimacyDateConfig.GetDataByKey(key + 1);
        if (d1 != null && d2 != null)
        {
            if (d1.progress <= value && d2.progress > value)
                return key + 1;
            
            if (d2.progress < value)
                return GetCloseIntimacty(value, key + 1);
        }

        if (d2 == null && d1 != null)
            return key;
        
        return 0;
    }
}
