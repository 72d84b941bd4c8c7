using System;
using System.Collections.Generic;
using EventManager;
using HeroData;
using LitJson;
using UI.Controller;
using UnityEngine;
using Utils;

public static class UtilTools
{
    /// <summary>
    /// Shows msg in the toast; a colour given as "[rrggbb]" goes before it.
    /// </summary>
    public static void ShowMessage(string msg, params string[] color)
    {
        UIManager.GetControler<TipsWinController>().Show((color.Length > 0 ? color[0] : "") + msg);
    }

    /// <summary>
    /// Covers the screen while flag waits: the spinner shows after delay seconds and the cover
    /// closes by itself after timeout seconds.
    /// </summary>
    public static void ShowWaitWin(WaitFlag flag = WaitFlag.Unkown, float timeout = 10f, object param = null, float delay = 0f)
    {
        UIManager.GetControler<WaitingController>().Show(flag, timeout, delay);
    }

    public static void HideWaitWin(WaitFlag flag = WaitFlag.Unkown)
    {
        UIManager.GetControler<WaitingController>().Hide(flag);
    }

    /// <summary>
    /// Asks a question (content in colour "rrggbb", aligned as NGUIText.Alignment names it). Sure
    /// calls okCallback, cancel calls cancelCallback; empty button texts keep the defaults.
    /// </summary>
    public static void MessageDialog(string content, string color, string alignment, DelegateType.MessageDialogCallback okCallback,
        DelegateType.MessageDialogCallback cancelCallback = null, bool hideCancel = false, string cancelText = "", string okText = "")
    {
        MessageDialogController ctrl = UIManager.GetControler<MessageDialogController>();
        UIManager.DestroyWin(ctrl.sName);
        ctrl.Content = content;
        ctrl.Color = color;
        ctrl.Alignment = alignment;
        ctrl.OkCallback = okCallback;
        ctrl.CancelCallback = cancelCallback;
        ctrl.HideCancel = hideCancel;
        ctrl.CancelText = cancelText;
        ctrl.OkText = okText;
        UIManager.CreateWin(ctrl.sName);
    }

    /// <summary>
    /// Sets the start-up tip of the boot scene ("Scene/VersionUpdate/tip") and its progress bar
    /// ("Scene/VersionUpdate/progress"), shown only for a progress of 0 or more.
    /// </summary>
    public static void SetServerListTip(string tip, float progress = -1f)
    {
        GameObject root = GameObject.Find("Scene/VersionUpdate");
        if (root == null)
        {
            return;
        }
        Transform label = root.transform.Find("tip");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = tip;
        }
        Transform bar = root.transform.Find("progress");
        if (bar != null)
        {
            bar.gameObject.SetActive(progress >= 0);
            bar.GetComponent<UISlider>().value = progress;
        }
    }

    #region player and heroes

    /// <summary>
    /// Every reply passes here before its callback. A successful reply carries the player's totals in
    /// "player" {gold, diamond, credit (soul), experience, level, killcard (sweeps), glamour (charm),
    /// hero[] (heroes changed, {uuid, dicid, lv, phas, intimacy})}: the totals go into the player data,
    /// heroes not yet known join the hero list, and the top bars are refreshed. Any other reply changes
    /// nothing. (Fragments and hero levels/phases are applied by the callers themselves.)
    /// </summary>
    public static void SynchronousPlayerInfo(JsonData reply)
    {
        if (reply == null || !reply.IsObject || !reply.Keys.Contains("code") || !HttpUtil.IsBackSucc(reply)
            || !reply.Keys.Contains("player") || reply["player"] == null || !reply["player"].IsObject
            || GameDataMgr.PLAYER_DATA == null)
        {
            return;
        }
        JsonData data = reply["player"];
        MyPlayer player = GameDataMgr.PLAYER_DATA;
        long value;
        if (ReadNumber(data, "gold", out value)) player.Gold = (ulong)value;
        if (ReadNumber(data, "diamond", out value)) player.Diamond = (ulong)value;
        if (ReadNumber(data, "credit", out value)) player.Soul = (ulong)value;
        if (ReadNumber(data, "experience", out value)) player.Exp = (int)value;
        if (ReadNumber(data, "level", out value)) player.SetLevel((int)value);
        if (ReadNumber(data, "killcard", out value)) player.SaoDangCount = (int)value;
        if (ReadNumber(data, "glamour", out value)) player.CurrentCharm = (int)value;
        if (data.Keys.Contains("hero") && data["hero"] != null && data["hero"].IsArray && GameDataMgr.HERO_DATA_MGR != null)
        {
            JsonData heroes = data["hero"];
            for (int i = 0; i < heroes.Count; i++)
            {
                string uuid = HttpUtil.GetString(heroes[i], "uuid");
                if (GameDataMgr.HERO_DATA_MGR.GetHeroCellByUUID(uuid) == null)
                {
                    GameDataMgr.HERO_DATA_MGR.AddHero(HeroCell.FromJson(heroes[i]));
                }
            }
        }
        UpdatePlayerInfo();
    }

    /// <summary>A number (or numeric string) under key; objects such as /level/pass's "level" are not.</summary>
    private static bool ReadNumber(JsonData data, string key, out long value)
    {
        value = 0;
        if (!data.Keys.Contains(key) || data[key] == null)
        {
            return false;
        }
        JsonData v = data[key];
        return (v.IsInt || v.IsLong || v.IsString) && long.TryParse(v.ToString(), out value) && value >= 0;
    }

    /// <summary>Refreshes the bars that show the player's level and currencies.</summary>
    public static void UpdatePlayerInfo()
    {
        MainTopWinController top = UIManager.GetControler<MainTopWinController>();
        if (top != null)
        {
            top.UpdateWin();
        }
        MoneyTopWinController money = UIManager.GetControler<MoneyTopWinController>();
        if (money != null)
        {
            money.OnUpdateWin();
        }
    }

    /// <summary>Recomputes the current team's fight data (and the player's fight value).</summary>
    public static void UpdateHeroData()
    {
        GameDataMgr.HERO_DATA_MGR.UpdateFightData();
    }

    /// <summary>/fight/savefz {cid, point (current team 1..4), zl (the teams, see HeroDataMgr.GetFormationString)}.</summary>
    public static void UploadHeroFormation()
    {
        Dictionary<string, string> req = new Dictionary<string, string>();
        req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        req.Add("point", (GameDataMgr.HERO_DATA_MGR.HeroTeamIndex + 1).ToString());
        req.Add("zl", GameDataMgr.HERO_DATA_MGR.GetFormationString());
        HttpHelper.GetMgr().SendRequest(req, "/fight/savefz", null);
    }

    /// <summary>Back to the login window: the battle ends, every data object starts anew.</summary>
    public static void LoginOut()
    {
        GameFightMgr.EndBattle();
        GameDataMgr.Reset();
        UIManager.CreateWin("LoginWin");
    }

    public static ObjectBaseConfigItem GetObjectUpgradeInfo(int lv)
    {
        return Singleton<ConfigDataMgr>.getInstance().ObjectBaseCfg.GetDataByKey(lv);
    }

    public static string GetHeroNameById(int heroId)
    {
        return HeroCell.GetHeroName(heroId.ToString());
    }

    /// <summary>Phase 1 is type 0 (grey), 2-4 type 1 (green), 5-8 type 2 (blue), 9-13 type 3 (purple), 14 and up type 4.</summary>
    public static int GetPhaseType(int phase)
    {
        return phase >= 14 ? 4 : phase >= 9 ? 3 : phase >= 5 ? 2 : phase >= 2 ? 1 : 0;
    }

    /// <summary>Text in the colour of the phase's type (GameText "common_phase_str_color_0..3"), or plain.</summary>
    public static void SetPhaseText(UILabel label, string text, int phase, bool colored)
    {
        label.text = colored ? GameText.Format("common_phase_str_color_" + Math.Min(GetPhaseType(phase), 3), text) : text;
    }

    #endregion

    #region windows

    public static void CreatePointGoldWin()
    {
        CreatePointGoldWin(0, null);
    }

    /// <summary>Opens the gold purchase asking for at least needGold; onBought runs after a purchase.</summary>
    public static void CreatePointGoldWin(ulong needGold, OnVoidDelegate onBought)
    {
        PointGoldWinController ctrl = UIManager.GetControler<PointGoldWinController>();
        if (ctrl != null)
        {
            ctrl.NeedGold = needGold;
            ctrl.BuyGoldSucess = onBought;
        }
        UIManager.CreateWin("PointGoldWin");
    }

    public static void ShowRechargeWin()
    {
        UIManager.CreateWin("RechargeWin");
    }

    /// <summary>There is no soul shop: says that the soul is short (soul comes from breaking down heroes).</summary>
    public static void ShowBuySoulWin()
    {
        ShowMessage(GameText.GetStr("com_soul_hit"), "[24fcff]");
    }

    public static void CreateSkillWin()
    {
        UIManager.CreateWin("SkillWin");
    }

    public static void ShowMoneyTopWin()
    {
        if (UIManager.IsWinShow("MoneyTopWin"))
        {
            UIManager.GetControler<MoneyTopWinController>().OnUpdateWin();
            return;
        }
        UIManager.CreateWin("MoneyTopWin");
    }

    public static void HideMoneyTopWin()
    {
        UIManager.DestroyWin("MoneyTopWin");
    }

    /// <summary>
    /// The bottom bar calls this with true on the hall slot and false on the side panels: the hall
    /// shows the main window and its top bar, a side panel (with the currency bar) hides them.
    /// </summary>
    public static void HideMainWin(bool isHall)
    {
        MainWinController main = UIManager.GetControler<MainWinController>();
        if (main != null && main.monoComponent != null)
        {
            main.monoComponent.gameObject.SetActive(isHall);
        }
        MainTopWinController top = UIManager.GetControler<MainTopWinController>();
        if (top != null && top.monoComponent != null)
        {
            top.monoComponent.gameObject.SetActive(isHall);
        }
    }

    public static void HideButtomWin(bool hide)
    {
        MainBottomWinController bottom = UIManager.GetControler<MainBottomWinController>();
        if (bottom != null)
        {
            bottom.HideWin(hide);
        }
    }

    /// <summary>There is no share window; the home hall shares through the family chat itself.</summary>
    public static void ShowShareHomeWin()
    {
    }

    /// <summary>Asks the chest window whether every chest slot is taken.</summary>
    public static void JudgeHaveBox(Action<bool> onAnswer)
    {
        UIManager.GetControler<BoxWinController>().IsFullBox(onAnswer);
    }

    #endregion

    #region chests

    public static void RequestOpenBox(string path, string id)
    {
        RequestOpenBox(path, id, 0, null);
    }

    /// <summary>
    /// /chest/open {cid, id, type}, /chest/free {cid} or /chest/buy {cid, id}. A good reply's
    /// data.activeitem {hero[], patch[] {id, num}, gold, diamond, credit} are the rewards: the
    /// fragments go to the bag and "OpenBoxWin" shows them all (the chest kind from data.chest_id,
    /// else the id asked for). Then onBack gets the reply.
    /// </summary>
    public static void RequestOpenBox(string path, string id, int type, HttpHelper.DictDelegate onBack)
    {
        Dictionary<string, string> req = new Dictionary<string, string>();
        req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        if (path != "/chest/free")
        {
            req.Add("id", id);
        }
        if (path == "/chest/open")
        {
            req.Add("type", type.ToString());
        }
        HttpHelper.GetMgr().SendRequest(req, path, (JsonData data) =>
        {
            ShowBoxRewards(data, id);
            if (onBack != null)
            {
                onBack(data);
            }
        });
    }

    /// <summary>A good chest reply's rewards (data.activeitem): fragments into the bag, "OpenBoxWin" shows them.</summary>
    public static void ShowBoxRewards(JsonData data, string id)
    {
        if (HttpUtil.IsBackSucc(data) && data["data"] != null && data["data"].IsObject && data["data"].Keys.Contains("activeitem"))
        {
            List<BoxRewardInfo> rewards = GetBoxRewards(data["data"]["activeitem"]);
            OpenBoxWinController ctrl = UIManager.GetControler<OpenBoxWinController>();
            if (rewards.Count > 0 && ctrl != null)
            {
                string kind = HttpUtil.GetString(data["data"], "chest_id");
                ctrl.BoxID = kind != string.Empty ? kind : (id != string.Empty ? id : ctrl.BoxID);
                ctrl.RewardList = rewards;
                UIManager.CreateWin("OpenBoxWin");
            }
        }
    }

    private static List<BoxRewardInfo> GetBoxRewards(JsonData item)
    {
        List<BoxRewardInfo> list = new List<BoxRewardInfo>();
        if (item.Keys.Contains("hero") && item["hero"].IsArray)
        {
            for (int i = 0; i < item["hero"].Count; i++)
            {
                list.Add(new BoxRewardInfo { type = ERewardType.HERO, dictID = HttpUtil.GetInt(item["hero"][i], "dicid"), num = 1, phase = HttpUtil.GetInt(item["hero"][i], "phas") });
            }
        }
        if (item.Keys.Contains("patch") && item["patch"].IsArray)
        {
            for (int i = 0; i < item["patch"].Count; i++)
            {
                int pieceId = HttpUtil.GetInt(item["patch"][i], "id");
                int num = HttpUtil.GetInt(item["patch"][i], "num");
                GameDataMgr.BOX_SHOP.AddPieceOther(pieceId, (uint)num);
                list.Add(new BoxRewardInfo { type = ERewardType.PIECE, dictID = pieceId, num = num });
            }
        }
        // Resource ids of the "common_res_icon_" texts: 1 credit, 2 diamond, 3 gold.
        string[] res = { "credit", "diamond", "gold" };
        for (int i = 0; i < res.Length; i++)
        {
            int num = HttpUtil.GetInt(item, res[i]);
            if (num > 0)
            {
                list.Add(new BoxRewardInfo { type = ERewardType.ITEM_RES, dictID = i + 1, num = num });
            }
        }
        return list;
    }

    /// <summary>A chest's look (0..5): chest_copy_config category of the chest kind.</summary>
    public static int GetBoxTextureType(string boxId)
    {
        ChestCopyConfigItem cfg = Singleton<ConfigDataMgr>.getInstance().ChestCopyCfg.GetDataByKey(boxId);
        return cfg != null ? cfg.category : 0;
    }

    /// <summary>A chest's closed icon, as BoxLockTipWin names it; BoxWin shows a ready chest's "base_box_c_" twin.</summary>
    public static string GetBoxIconStr(string boxId)
    {
        return "base_box_o_" + GetBoxTextureType(boxId);
    }

    public static string GetBoxAnimateStr(string boxId, int frame)
    {
        return "box_" + GetBoxTextureType(boxId) + "_" + frame;
    }

    #endregion

    #region numbers, times, icons

    public static string GetShortStringNumber(int value)
    {
        return value < 0 ? "-" + GetShortStringNumber((ulong)-(long)value) : GetShortStringNumber((ulong)value);
    }

    public static string GetShortStringNumber(uint value)
    {
        return GetShortStringNumber((ulong)value);
    }

    /// <summary>Up to 99999 as it is, then in thousands ("123K") up to 99999K, then in millions ("123M").</summary>
    public static string GetShortStringNumber(ulong value)
    {
        if (value < 100000UL) return value.ToString();
        if (value < 100000000UL) return (value / 1000UL) + "K";
        return (value / 1000000UL) + "M";
    }

    /// <summary>Seconds since 1970 (UTC) by the device clock.</summary>
    public static uint GetClientTime()
    {
        return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>"mm:ss".</summary>
    public static string TimeSecs(int secs)
    {
        secs = Math.Max(0, secs);
        return string.Format("{0:D2}:{1:D2}", secs / 60, secs % 60);
    }

    /// <summary>"hh:mm:ss".</summary>
    public static string TimeTransform(int secs)
    {
        secs = Math.Max(0, secs);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", secs / 3600, secs / 60 % 60, secs % 60);
    }

    /// <summary>"hh:mm:ss" from an hour up, else "mm:ss".</summary>
    public static string getTimeWithSec(int secs)
    {
        return secs >= 3600 ? TimeTransform(secs) : TimeSecs(secs);
    }

    /// <summary>A hero fragment (id 200000 + hero id) shows its hero's avatar.</summary>
    public static string GetPieceIcon(int pieceId)
    {
        ObjectDataConfigItem cfg = Singleton<ConfigDataMgr>.getInstance().ObjectDataCfg.GetDataByKey(pieceId - 200000);
        return cfg != null ? cfg.avatar : string.Empty;
    }

    public static string GetPropIconStr(int prop)
    {
        return "hero_prop_type_" + prop;
    }

    public static string GetItemIconWithType(ItemType type)
    {
        return GameText.Format("common_res_icon_" + (int)type);
    }

    #endregion

    #region look and feel

    public static void SetGray(GameObject go) { SetGray(go, false, false); }
    public static void SetGray(GameObject go, bool recursive) { SetGray(go, recursive, false); }
    public static void SetGray(Transform tr, bool recursive) { SetGray(tr.gameObject, recursive, false); }

    /// <summary>Greys the widget (and its children when recursive); untouchable too when noClick.</summary>
    public static void SetGray(GameObject go, bool recursive, bool noClick)
    {
        Tint(go, recursive, noClick, Color.gray);
    }

    public static void RevertGray(GameObject go, bool recursive) { RevertGray(go, recursive, false); }
    public static void RevertGray(Transform tr, bool recursive, bool click) { RevertGray(tr.gameObject, recursive, click); }

    public static void RevertGray(GameObject go, bool recursive, bool click)
    {
        Tint(go, recursive, click, Color.white);
    }

    private static void Tint(GameObject go, bool recursive, bool collider, Color color)
    {
        UIWidget[] widgets = recursive ? go.GetComponentsInChildren<UIWidget>() : new UIWidget[] { go.GetComponent<UIWidget>() };
        foreach (UIWidget w in widgets)
        {
            if (w != null) w.color = color;
        }
        BoxCollider box = collider ? go.GetComponent<BoxCollider>() : null;
        if (box != null)
        {
            box.enabled = color == Color.white;
        }
    }

    public static void SetLayerRecursive(GameObject go, string layerName)
    {
        SetLayerRecursive(go, LayerMask.NameToLayer(string.IsNullOrEmpty(layerName) ? "UI" : layerName));
    }

    public static void SetLayerRecursive(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
        {
            SetLayerRecursive(child.gameObject, layer);
        }
    }

    /// <summary>Draw order of effects and models inside a panel: nothing is drawn here.</summary>
    public static void SetEffectRenderQueueByUIParent(Transform uiParent, Transform target, int add = 0) { }
    public static void SetModelRenderQueueByUIParent(Transform uiParent, Transform target, int add = 0) { }

    /// <summary>Camera shake: nothing is drawn here.</summary>
    public static void ShakeCamera() { }
    public static void ShakeCamera(float time, float x, float y, float z) { }
    public static void ResetCameraShake() { }

    /// <summary>Sounds: none play here.</summary>
    public static void PlaySoundEffect(string path, float volume = 1f) { }
    public static void PlaySoundEffect(string path, float volume, bool loop, float pitch) { }

    public static void ShowExpLabel(GameObject parent, string value, string prefix)
    {
        ShowLevelLabel(parent, value, prefix);
    }

    /// <summary>A label "prefix + value" that floats over parent for a second.</summary>
    public static void ShowLevelLabel(GameObject parent, string value, string prefix)
    {
        GameObject go = new GameObject("floatLabel");
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.AddComponent<UILabel>().text = prefix + value;
        UnityEngine.Object.Destroy(go, 1f);
    }

    /// <summary>The UI position over a world position: without a screen, the same x and y.</summary>
    public static Vector3 WorldPosToUIPos(Vector3 pos)
    {
        return new Vector3(pos.x, pos.y, 0f);
    }

    #endregion
}
