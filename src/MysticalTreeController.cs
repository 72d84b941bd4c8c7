/*
 * Manages the mystical tree window and its server calls. Creating the window requests /love/tree,
 * stores the reply in tree data, then refreshes the window's cooldowns and view. Watering and item
 * collection send their own requests; a successful water reply also updates local tree data and
 * plays an effect. Collecting a fruit sends no request and only starts the mono's fruit animation
 * for the stored position.
 */
using Utils;
using UI.Controller;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class MysticalTreeController : ControllerMoveBase
{
    MysticalTreeMono _mono;
    int _pos;
    int _getItemId;

    public MysticalTreeController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new[] { "UI/MysticalTree/MysticalTreeWin.prefab" };
    }

    protected override void UICreateCallback()
    {
        // The reply handler uses _mono, which is assigned right after the request is sent.
        GetLoveTree();
        _mono = winObject.AddComponent<MysticalTreeMono>();
    }

    protected override void UIDestroyCallback()
    {
        // Closing the tree window also hides the top currency bar.
        UtilTools.HideMoneyTopWin();
    }

    void OnDestroy()
    {
        
    }

    void ToTestCD()
    {
        var cdList = new List<SeverFruitCD>();
        for (int i = 0; i < 8; i++)
        {
            var cd = new SeverFruitCD();
            cd.pos = i;
            cd.id = GameDataMgr.TREE_DATA.GetRandomFruitID();
            // The integer Random.Range excludes its maximum, so each cooldown ends one or two
            // seconds after the current client time.
            cd.leftTime = Mathf.CeilToInt(Random.Range(1,3))+ (int)UtilTools.GetClientTime();
            cdList.Add(cd);
        }
        GameDataMgr.TREE_DATA.CreateTreeFruitCd(cdList);
    }
    public void AddOneFruit(int pos, int id)
    {
            GameDataMgr.TREE_DATA.AddOneFruit(id);
    }

    public void ToBack(GameObject go = null)
    {
        UIManager.DestroyWin(sName);
    }

    public void GetFruit(int id)
    {
        _pos = id;
        // Calls the reply handler directly with no data, so the animation plays for the stored
        // position without any server round trip.
        GetFruitReplay(null);
    }

    void GetFruitReplay(JsonData data)
    {
        if (winObject != null)
        {
            _mono.StartGetMove(_pos);
        }
    }



    /// <summary>
    /// 获取神树信息
    /// </summary>
    public void GetLoveTree()
    {
        Dictionary<string, string> query = new Dictionary<string, string>();
        query.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(query, "/love/tree", (JsonData data) => { OnLoveTreeBack(data); });
    }

    void OnLoveTreeBack(JsonData data)
    {
        if (IsBackSucc(data) == true)
        {
            // Tree data is filled from the reply before the cooldowns and view are refreshed,
            // because both read it.
            GameDataMgr.TREE_DATA.SetInitData(data["data"]);
            if (winObject != null)
            {
                _mono.SetWashCd();
                _mono.UpdateWin();
            }
        }
    }

    /// <summary>
    /// 浇水
    /// </summary>
    public void TreeWater()
    {
        Dictionary<string, string> query = new Dictionary<string, string>();
        query.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(query, "/love/water", (JsonData data) => { OnLoveWater(data); });
    }

    void OnLoveWater(JsonData data)
    {
        if (IsBackSucc(data))
        {
            // Local water state changes only after the server confirms, and the effect plays only
            // while the window exists.
            GameDataMgr.TREE_DATA.WaterAdd();
            if(winObject != null)
                _mono.PlayerWaterEffect();
        }
    }

    #region 公用方法
    /// <summary>
    /// 通讯成功
    /// </summary>
    /// <returns><c>true</c> if is back succ the specified data; otherwise, <c>false</c>.</returns>
    /// <param name="data">Data.</param>
    public static bool IsBackSucc(JsonData data)
    {
        return data["code"].Equals("0");
    }

    #endregion

    public void LoveGetItem(int id)
    {
        Dictionary<string, string> query = new Dictionary<string, string>();
        query.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        // Keeps the requested id, because the reply handler logs it.
        _getItemId = id;
        query.Add("id", id.ToString());
        HttpHelper.GetMgr().SendRequest(query, "/love/getitem", (JsonData data) => { OnLoveGetItemHandler(data); });
    }

    void OnLoveGetItemHandler(JsonData data)
    {
        if (IsBackSucc(data))
            LogSys.LogWarning("------>收取成功+ === " + _getItemId);
    }

    public  void PlayUpLevelEffect()
    {
        // The effect is skipped when the window is closed, since the mono exists only with the
        // window.
        if(winObject == null)
            return;
        
        _mono.PlayerUpLevelEffect();
    }
}
