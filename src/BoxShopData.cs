/*
 * Keeps a box shop's item list and a per-id count of pieces, both filled from JSON and then
 * changed by the add, remove and set calls, plus the next free refresh time and the refresh cost.
 * Each BoxShopItemData reads its base price and buying limit from config by id. Setting its
 * shopNum recomputes its unit price and total cost. AddPiece is the one method that touches both
 * collections: it raises a piece count and lowers the matching item's shopNum.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;
using LitJson;

public class BoxShopData : IGameData
{
    public List<BoxShopItemData> shopList = new List<BoxShopItemData>();
    public Dictionary<int, uint> PieceDic = new Dictionary<int, uint>();
    /// <summary>
    /// When true, the constructor fills shopList with three sample items.
    /// </summary>
    private bool isTest = false;//<----设置为true会有初始数据

    private uint _nextTime = 0;
    private uint RefreshTime = 0;
    private uint _refreshCost = 0;
    public BoxShopData()
    {
        if (isTest == true)
        {
            LogSys.LogError("=======>>> Test data");
            TestData();
        }
    }
    public uint refresh_cost
    {
        get { return _refreshCost; }
    }
    //下次免费刷新时间
    public uint NextTime
    {
        get { return _nextTime; }
    }

    /// <summary>
    /// Replaces all piece counts with the JSON array; a null array leaves the old counts. Entries
    /// with id 0 are skipped, and for a repeated id the last one wins.
    /// </summary>
    public void InitBagPatch(JsonData jsonData)
    {
        if (jsonData == null)
        {
            return;
        }
        PieceDic.Clear();
        for (int i = 0; i < jsonData.Count; i++)
        {
            JsonData json = jsonData[i];
            int id = HttpUtil.GetInt(json, "id");
            if (id != 0)
            {
                PieceDic[id] = HttpUtil.GetUint(json, "num");
            }
        }
    }

    private void TestData()
    {
        LogSys.LogError("=======>>> Test detail data");
        shopList.Add(new BoxShopItemData(230001));
        shopList.Add(new BoxShopItemData(230102));
        shopList.Add(new BoxShopItemData(230203));
    }

    public void ClearData()
    {
        shopList.Clear();
        PieceDic.Clear();
    }

    /// <summary>
    /// Ids under 200000 are shifted into the 200000 range before lookup, so 30001 reads the count
    /// stored under 230001. Unknown ids give 0.
    /// </summary>
    public uint PrieceNum(int id)
    {
        int id1 = id;

        if (id1 < 200000)
        {
            id1 = id + 200000;
        }
        if (PieceDic.ContainsKey(id1))
        {
            return PieceDic[id1];
        }
        return 0;
    }

    /// <summary>
    /// 增加碎片(别的地方)
    /// </summary>
    public void AddPieceOther(int buyId, uint buyNum)
    {
        if (PieceDic.ContainsKey(buyId))
        {
            PieceDic[buyId] += buyNum;
        }
        else
        {
            PieceDic[buyId] = buyNum;
        }
    }
    /// <summary>
    /// 删除碎片
    /// </summary>
    public bool DelPiecOther(int buyId, uint num)
    {
        if (PieceDic.ContainsKey(buyId) == true)
        {
            if (PieceDic[buyId] >= num)
            {
                PieceDic[buyId] -= num;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 设置当前碎片数量
    /// </summary>
    public void SetPieceOther(int buyId, uint currNum)
    {
        PieceDic[buyId] = currNum;
    }
    /// <summary>
    /// 增加碎片
    /// </summary>
    public void AddPiece(int buyId, uint buyNum)
    {
        if (PieceDic.ContainsKey(buyId))
        {
            PieceDic[buyId] += buyNum;
        }
        else
        {
            PieceDic[buyId] = buyNum;
        }

        for (int i = 0; i < shopList.Count; i++)
        {
            if (shopList[i].id == buyId)
            {
                shopList[i].shopNum -= buyNum;
                if (shopList[i].shopNum == 0)
                {
                    shopList[i].isNoSell = true;
                }
            }
        }
    }

    //设置商店商品信息
    public void SetListData(JsonData value)
    {
        if (value == null)
        {
            return;
        }
        // Only the item list is cleared; PieceDic keeps other ids and gets each listed hero's
        // count overwritten.
        shopList.Clear();
        for (int i = 0; i < value.Count; i++)
        {
            JsonData json = value[i];
            string patchid = HttpUtil.GetString(json, "id");
            int heroId = HttpUtil.GetInt(json, "hero_id");
            BoxShopItemData value2 = new BoxShopItemData(heroId);
            value2.patchId = patchid;
            uint num = HttpUtil.GetUint(json, "num");
            value2.haveNum = num;
            // Assigning shopNum runs the setter, which recomputes price and buyAllCost from the
            // config read in the constructor.
            value2.shopNum = HttpUtil.GetUint(json, "temple_price");
            PieceDic[heroId] = num;
            shopList.Add(value2);
        }
    }

    //设置下次免费操作时间
    public void SetNextTime(uint cd)
    {
        _nextTime = UtilTools.GetClientTime() + cd;
    }

    //设置刷新列表价格等级
    public void SetRefreshTime(uint times)
    {
        RefreshTime = times;
        // Lookups are capped at key 10, so 14 reads the entry for 10. If no entry is found, the
        // previous cost stays.
        uint temp = (times <= 10) ? times : 10;
        ShopRerfreshCostConfigItem configItem = ConfigDataMgr.getInstance().ShopRefreshCostConfig.GetDataByKey(temp);
        if (configItem != null)
        {
            _refreshCost = (uint)configItem.diamond_cost;
        }
    }
}

public class BoxShopItemData
{
    public int id;
    public string name;
    public uint haveNum = 0;
    public ulong price = 0;
    public ulong basePrice = 0;
    public bool isNoSell = false;
    private int maxNum = 0;
    public string patchId = string.Empty;
    public ulong buyAllCost = 0;
    public int icon = 230001;

    private uint _shopNum = 33;
    public BoxShopItemData(int key)
    {
        id = key;
        icon = key;
        BoxShopConfigItem value = ConfigDataMgr.getInstance().BoxShopConfig.GetDataByKey(key);
        if (value != null)
        {
            // Strips the 200000 offset to get the hero index, e.g. 230001 becomes 30001.
            int index = key % 200000;
            name = UtilTools.GetHeroNameById(index);

            basePrice = (uint)value.sell_price;
            maxNum = value.buying_time;
        }
    }

    public uint shopNum
    {
        get { return _shopNum; }
        set { UpdateShopNum((int)value); }
    }

    private void UpdateShopNum(int num)
    {
        _shopNum = (uint)num;
        if (_shopNum == 0)
        {
            isNoSell = true;
            price = 0;
            buyAllCost = 0;
            return;
        }
        // Each step below maxNum multiplies the price by 5. With basePrice 10, maxNum 3 and
        // shopNum 1, this gives 10 * 25 = 250.
        price = basePrice * Pow(5, (int)(maxNum - _shopNum));
        buyAllCost = GetNextPrice((ulong)num);
    }

    /// <summary>
    /// Multiplies value by itself time times, so Pow(5, 3) gives 5, 25, 125. A time of 0 returns 1.
    /// </summary>
    private ulong Pow(ulong value, int time)
    {
        ulong result = value;
        if (time == 0)
        {
            return 1;
        }
        for (int i = 2; i <= time; i++)
        {
            result *= value;
        }
        return result;
    }
    /// <summary>
    /// Adds basePrice * 5^(maxNum - k) for k from num down to 1. With basePrice 10, maxNum 3 and
    /// num 2, this gives 50 + 250 = 300.
    /// </summary>
    private ulong GetNextPrice(ulong num)
    {
        ulong cost = basePrice * (ulong)Mathf.Pow(5, (ulong)(maxNum - (long)num));
        if (num > 1)
        {
            cost += GetNextPrice(num - 1);
        }
        return cost;
    }
}
