/*
 * Keeps a tree's client-side state: level, next-level gold, watering count and cost, the fruits
 * growing on it, and collected fruit counts by id. SetInitData loads the server JSON, and
 * TreeUpData applies a level-up response. Both build fruit records through GetTreeFruitData, which
 * turns the server countdown into a client-clock due time. FruitCD later turns that due time back
 * into remaining time and takes total growth time and quality from the fruit config. FruitData is
 * a read-only pair of fruit id and count for bag lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class TreeData : IGameData
{
    /// <summary>
    /// 是否已经加载过背包数据
    /// </summary>
    public bool IsLoadBagData = false;

    /// <summary>
    /// Set by CreateTreeFruitCd, which keeps the caller's list object, or rebuilt by SetInitData;
    /// it is null after ClearData.
    /// </summary>
    public List<SeverFruitCD> FruitList
    {
        get;
        private set;
    }


    /// <summary>
    /// 可浇水的次数
    /// </summary>
    uint _waterCd = 0;

    /// <summary>
    /// Kept at 19 or below by SetInitData and WaterAdd.
    /// </summary>
    public uint WaterCd
    {
        get { return _waterCd; }
    }

    /// <summary>
    /// 树等级
    /// </summary>
    public uint TreeLevel = 1;

    /// <summary>
    /// 下级产金量
    /// </summary>
    uint _nextGold = 0;

    public uint NextGold
    {
        get { return _nextGold; }
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearData()
    {
        // After this, SetInitData must run before TreeUpData, which adds to FruitList without a
        // null check. _waterCd, WashCost and _list keep their values.
        if (FruitList != null)
        {
            FruitList.Clear();
        }

        FruitList = null;
        FruitCounts.Clear();
        TreeLevel = 1;
        _nextGold = 0;
    }

    /// <summary>
    /// Filled once by GetAllFruitID from the config keys.
    /// </summary>
    List<string> _list = new List<string>();    //全部果子配置，亲密度h表类型

    public Dictionary<string, int> FruitCounts = new Dictionary<string, int>(); //服务器记录的果子数量

    public void CreateTreeFruitCd(List<SeverFruitCD> list)
    {
        FruitList = list;
    }

    public uint WashCost = 50;  //浇水花费金币

    /// <summary>
    /// 随机树上产的水果
    /// </summary>
    public int GetRandomFruitID()
    {
        // product_fruit is a comma-separated id list, e.g. "121,122,123". Random.Range with ints
        // excludes its upper bound, so index stays within 0 to length-1. Without config for the
        // level, the method returns 0.
        var data = GetTreeBaseData();
        if (data != null)
        {
            var ids = data.product_fruit.Split(',');
            int length = ids.Length;
            int index = Mathf.CeilToInt(Random.Range(0, length));
            return int.Parse(ids[index]);
        }
        return 0;
    }

    /// <summary>
    /// 获取当前树等级的静态数据
    /// </summary>
    public ObjectTreeConfigItem GetTreeBaseData()
    {
        var data = Utils.Singleton<ConfigDataMgr>.getInstance().ObjectTreeCfg.GetDataByKey(TreeLevel);
        return data;
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="id">果子id</param>
    public IntimacyBaseConfigItem GetFruitBaseDataById(int id)
    {
        var data = Utils.Singleton<ConfigDataMgr>.getInstance().IntimacyBaseCfg.GetDataByKey(id);
        return data;
    }

    /// <summary>
    /// 获取果子ID列表
    /// </summary>
    public List<string> GetAllFruitID()
    {
        // Later calls return the same list instance. If the config has no keys, the config is
        // rescanned on each call.
        if (_list.Count == 0)
        {
            var dic = Utils.Singleton<ConfigDataMgr>.getInstance().IntimacyBaseCfg.GetAllData();
            foreach (string key in dic.Keys)
            {
                _list.Add(key);
            }
        }
        return _list;
    }

    /// <summary>
    /// 增加果子
    /// </summary>
    public void AddOneFruit(int type)
    {
        // Counts are keyed by the id as a string, so every caller must use type.ToString().
        if (FruitCounts == null)
        {
            FruitCounts = new Dictionary<string, int>();
        }

        if (FruitCounts.ContainsKey(type.ToString()))
        {
            int count = FruitCounts[type.ToString()];
            FruitCounts[type.ToString()] = count + 1;
        }
        else
        {
            FruitCounts.Add(type.ToString(), 1);
        }
    }

    /// <summary>
    /// 获取果实背包数据
    /// </summary>
    /// <returns>服务器里果子的数量</returns>
    public List<FruitData> GetFruitList()
    {
        var list = new List<FruitData>();    //客户端配置类型列表
        // The slots are fixed: i = 0 gives id 121 and i = 7 gives 128. Ids missing from
        // FruitCounts are listed with 0.
        for (int i = 0; i < 8; i++)
        {
            int id = i + 1 + 120;
            var num = FruitCounts.ContainsKey(id.ToString()) ? FruitCounts[id.ToString()] : 0;
            list.Add(new FruitData(id, num));
        }
        return list;
    }

    /// <summary>
    /// 减去果子
    /// </summary>
    public bool DelOneFruit(int type)
    {

        // Returns false for an unknown id or a zero count, so counts never drop below 0; emptied
        // ids stay as 0 entries.
        if (FruitCounts.ContainsKey(type.ToString()))
        {
            int count = FruitCounts.ContainsKey(type.ToString()) ? FruitCounts[type.ToString()] : 0;
            if (count - 1 < 0)
            {
                return false;
            }
            else
            {
                FruitCounts[type.ToString()] = count - 1;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 获取单个果子的数量
    /// </summary>
    /// <param name="type">果子ID</param>
    public int GetOneFruitNum(int type)
    {
        if (FruitCounts.ContainsKey(type.ToString()))
        {
            return FruitCounts[type.ToString()];
        }
        return 0;
    }

    public void SetInitData(LitJson.JsonData value)
    {
        // The watering count is capped at 19 before being used as the key for the watering cost;
        // WashCost keeps its old value when no config entry exists.
        _waterCd = HttpUtil.GetUint(value, "water");
        if (_waterCd >= 20)
            _waterCd = 19;

        var ctData = Utils.Singleton<ConfigDataMgr>.getInstance().WateringBaseConfig.GetDataByKey(_waterCd);
        if (ctData != null)
            WashCost = (uint)ctData.watering;

        // Expects tree.lv, tree.nextgold and a tree.item array whose entries carry id, time, num
        // and point.
        var tree = value["tree"];
        TreeLevel = Uint_parse(tree["lv"]);

        _nextGold = Uint_parse(tree["nextgold"]);

        if (FruitList == null)
        {
            FruitList = new List<SeverFruitCD>();
        }

        // The list is replaced, not merged, so only the server's current fruits remain.
        FruitList.Clear();

        for (int i = 0; i < tree["item"].Count; i++)
        {
            var fruitCD = GetTreeFruitData(tree["item"][i]);
            FruitList.Add(fruitCD);
        }
    }

    public void WaterAdd()
    {
        // The count changes only locally and WashCost is not looked up again here.
        _waterCd++;
        if (_waterCd >= 20)
            _waterCd = 19;
    }

    SeverFruitCD GetTreeFruitData(LitJson.JsonData value)
    {
        SeverFruitCD data = new SeverFruitCD();

        data.id = Int_parse(value["id"]);

        //时间戳再加上客户端的当前时间
        data.leftTime = Int_parse(value["time"]) + (int)UtilTools.GetClientTime();
        // For example, a time of 300 read at client time 1000 is stored as 1300.
        data.num = Int_parse(value["num"]);
        // point is 1-based from the server, and pos is 0-based.
        data.pos = Int_parse(value["point"]) - 1;

        return data;
    }

    /// <summary>
    /// 树升级返回
    /// </summary>
    public void TreeUpData(LitJson.JsonData value)
    {
        // New items are appended without clearing, so fruits already listed stay; TREE_UP_SUCC is
        // raised only after the list is updated.
        var tree = value["tree"];
        TreeLevel = Uint_parse(tree["lv"]);
        _nextGold = Uint_parse(tree["nextgold"]);
        Utils.LogSys.LogWarning("----->升级后：lv = " + TreeLevel + " nextGood = " + _nextGold);
        for (int i = 0; i < tree["item"].Count; i++)
        {
            var fruitCD = GetTreeFruitData(tree["item"][i]);
            FruitList.Add(fruitCD);
        }
        EventManager.EventSystem.CallEvent(EventManager.EventID.TREE_UP_SUCC, null, false);
    }

    public static int Int_parse(LitJson.JsonData value)
    {
        // Parses through ToString, so a non-numeric JSON value throws FormatException.
        return int.Parse(value.ToString());
    }

    public static uint Uint_parse(LitJson.JsonData value)
    {
        return uint.Parse(value.ToString());
    }
}

/// <summary>
/// 果子类行
/// </summary>
public class FruitData
{
    public FruitData(int t, int n)
    {
        type = t;
        num = n;
    }

    public int type
    {
        get;
        private set;
    }

    public int num
    {
        get;
        private set;
    }
}

/// <summary>
/// 果实数据结构
/// </summary>
public class FruitCD
{

    public FruitCD(SeverFruitCD cdData)
    {
        pos = cdData.pos;
        id = cdData.id;   //果子id
        // Subtracting the current client time turns the stored due time back into remaining time,
        // e.g. 1300 read at 1100 gives 200.
        time = cdData.leftTime - (long)UtilTools.GetClientTime();
        // If the fruit id has no config entry, totalTime and Type stay 0.
        SetTotalTimeAndType(id);
    }

    public int id
    {
        get;
        private set;
    }

    public int totalTime
    {
        get;
        private set;
    }

    public int pos
    {
        get;
        set;
    }

    private int _type;

    public int Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }

    private float _time;

    public float time
    {
        get
        {
            return _time;
        }
        set
        {
            // Values close to zero snap to exactly 0, so IsCompleted sees them as finished.
            if (Utils.LocalMathf.Approximately(value, 0))
            {
                _time = 0;
            }
            else
            {
                _time = value;
            }
        }
    }


    /// <summary>
    /// 是否已经成型
    /// </summary>
    public bool IsCompleted()
    {
        // A fruit counts as finished once the remaining time is negative or close to zero.
        if (_time < 0)
        {
            return true;
        }
        return Utils.LocalMathf.Approximately(_time, 0);
    }

    public void Reset(float value = 0)
    {
        // Restarts the countdown from totalTime minus value, e.g. 600 - 50 = 550. This writes
        // _time directly and skips the setter's snap to zero.
        _time = totalTime - value;
    }

    void SetTotalTimeAndType(int id)
    {
        var data = GameDataMgr.TREE_DATA.GetFruitBaseDataById(id);
        if (data != null)
        {
            totalTime = data.product;
            Type = data.quality;
        }
    }
}

/// <summary>
/// Despite its comment, leftTime holds the client-clock due time that GetTreeFruitData computes,
/// not a remaining duration.
/// </summary>
public class SeverFruitCD
{
    /// <summary>
    /// 树投放位置----服务器的位置为1-10，这里应该为0-9 所以减去以后会是正确的客户端值
    /// </summary>
    public int pos;
    /// <summary>
    /// 果实id
    /// </summary>
    public int id;
    /// <summary>
    /// 剩余时间
    /// </summary>
    public int leftTime;
    /// <summary>
    /// 个数
    /// </summary>
    public int num;
}
