/*
 * Shows one hero's details in a window and lets the player act on that hero. On wake, findObject
 * caches child widgets by path, fetches the controller, wires click, drag and event handlers, and
 * starts the heart animation. UpdateWin then draws everything from the controller's SelectHero.
 * Server replies from sweeps and phase-ups, and the UPDATE_INTIMACY event, lead back into those
 * same redraw methods. The exchange and down buttons change meaning with the controller's
 * IsFormation flag. DestoryCallBack undoes the wake-time setup and has to run before this
 * component goes away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;
using Utils;

public class HeroDetailWinMono : BaseMono
{
    private const string _container = "Container";

    private HeroDetailWinController _controller;

    private GameObject _btnClose;

    private GameObject _operBtn_0;

    private GameObject _operBtn_1;

    private GameObject _operBtn_2;

    private GameObject _heroObjCell;

    /// <summary>
    /// Three skill slots. The array length drives both the lookup loop in findObject (skill_0 to
    /// skill_2) and the loop in updateHeroSkill, and it must not exceed the three entries of
    /// triggerLevels there.
    /// </summary>
    private Transform[] _tfSkillCells = new Transform[3];

    /// <summary>
    /// Filled from need_0 to need_2 under phaseLayer/Container by findObject.
    /// </summary>
    private Transform[] _tfPhaseCells = new Transform[3];

    private GameObject _phaseMaxTip;

    private GameObject _phaseUpBtn;

    private GameObject _supportLayer;

    private GameObject _modelParent;

    private GameObject _phaseLock;

    /// <summary>
    /// Set by OnCreateModelEventHandle when the asynchronous model load calls back, and null until
    /// then. The drag, click and action handlers return early while it is null, and createHero uses
    /// it as a guard so only one model is built.
    /// </summary>
    private player.Model MyHeroModel;

    private UIWidget _phaseLayerContainer;

    private UILabel _phaseHelpLabel;

    private UILabel _operLabel_0;

    private UILabel _operLabel_1;

    private UILabel _operLabel_2;

    private GameObject _infoBtn;

    private GameObject _infoLayer;

    private UILabel _infoTitle;

    private UILabel _infoDesc;

    private GameObject _infoClose;

    private UISprite _thermometer;


    private GameObject _thermometerHeart;

    private UILabel _thermometerLb;

    private GameObject _thermometerGo;

    private GameObject _modelAction;

    /// <summary>
    /// Order matters: findObject sets _controller and every widget field that UpdateWin reads.
    /// </summary>
    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        // The controller is looked up by window name. Its IsFormation and SelectHero are read
        // right below, so they must already hold values when this component wakes.
        _controller = (HeroDetailWinController)UIManager.GetControler("HeroDetailWin");
        _btnClose = FindGameObject("Container/btnClose");
        _operBtn_0 = FindGameObject("Container/widgetBg/buttonLayer/exchange");
        _operBtn_1 = FindGameObject("Container/widgetBg/buttonLayer/down");
        _operBtn_2 = FindGameObject("Container/widgetBg/buttonLayer/upgrade");

        _infoBtn = FindGameObject("Container/widgetBg/info");
        _infoLayer = FindGameObject("Container/infoBg");
        _infoTitle = FindGameObject("Container/infoBg/Title").GetComponent<UILabel>();
        _infoDesc = FindGameObject("Container/infoBg/desc").GetComponent<UILabel>();
        _infoClose = FindGameObject("Container/infoBg/bg");


        _heroObjCell = FindGameObject("Container/widgetBg/ObjCell");
        _modelParent = FindGameObject("Container/widgetBg/model");
        _modelAction = FindGameObject("Container/widgetBg/action");
        _phaseUpBtn = FindGameObject("Container/widgetBg/phaseLayer/upphase");
        _phaseLock = FindGameObject("Container/widgetBg/phaseLayer/phaseLock");
        _supportLayer = FindGameObject("Container/supportLayer");

        _operLabel_0 = FindComponent<UILabel>("Container/widgetBg/buttonLayer/exchange/label");
        // Both button captions are chosen once, at wake. A later change to IsFormation does not
        // relabel them, although the click handlers read the flag on every click.
        _operLabel_0.text = GameText.GetStr(_controller.IsFormation ? "hero_detail_btn_0" : "hero_detail_btn_1");
        _operLabel_1 = FindComponent<UILabel>("Container/widgetBg/buttonLayer/down/label");
        _operLabel_1.text = GameText.GetStr(_controller.IsFormation ? "hero_detail_btn_2" : "hero_detail_btn_4");
        _operLabel_2 = FindComponent<UILabel>("Container/widgetBg/buttonLayer/upgrade/price");
        // The upgrade price is shown at wake and refreshed only in the level-up callback of
        // OnUpgradeBtnCall.
        _operLabel_2.text = UtilTools.GetShortStringNumber(_controller.SelectHero.GetObjectUpgradeMoney());

        _phaseHelpLabel = FindComponent<UILabel>("Container/widgetBg/phaseLayer/phaseHelp");
        _phaseMaxTip = FindGameObject("Container/widgetBg/phaseLayer/phaseMax");
        _phaseLayerContainer = FindComponent<UIWidget>("Container/widgetBg/phaseLayer/PieceLayer");

        _thermometer = FindComponent<UISprite>("Container/widgetBg/thermometer/Sprite");
        _thermometerHeart = FindGameObject("Container/widgetBg/thermometer/heart");
        _thermometerGo = FindGameObject("Container/widgetBg/thermometer/Container");
        _thermometerLb = FindComponent<UILabel>("Container/widgetBg/thermometer/Label");

        for (int i = 0; i < _tfSkillCells.Length; i++)
        {
            _tfSkillCells[i] = FindTransform("Container/widgetBg/skillLayer/skill_" + i);
        }

        for (int i = 0; i < _tfPhaseCells.Length; i++)
        {
            _tfPhaseCells[i] = FindTransform("Container/widgetBg/phaseLayer/Container/need_" + i);
        }

        // onClick and onDrag are assigned with =, so each line replaces any handler set earlier on
        // that object.
        UIEventListener.Get(_btnClose).onClick = OnCloseBtnCall;
        UIEventListener.Get(_operBtn_0).onClick = OnExchangeBtnCall;
        UIEventListener.Get(_operBtn_1).onClick = OnDownBtnCall;
        UIEventListener.Get(_operBtn_2).onClick = OnUpgradeBtnCall;

        UIEventListener.Get(_infoBtn).onClick = OnClickHeroInfo;

        UIEventListener.Get(_infoClose).onClick = OnCloseHeroInfo;

        UIEventListener.Get(_phaseUpBtn).onClick = OnPhaseUpBtnCall;
        UIEventListener.Get(_modelParent).onDrag = OnDragModelCall;
        UIEventListener.Get(_modelAction).onClick = OnClickModelCall;


        UIEventListener.Get(_thermometerGo).onClick = OnOpenIntimacy;
        // Both registrations are paired with RemoveEvent in DestoryCallBack. Without that call,
        // the event system keeps delegates that point at this component.
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.UPDATE_INTIMACY, UpdateIntimacty);
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.PLAY_HERO_ACTION, OnPlayerMainAction);

        // Runs the heart tween at once and then every 3 seconds until CancelInvoke in
        // DestoryCallBack stops it.
        InitmactyMovie();
    }
    #region 更新
    /// <summary>
    /// Full redraw, called at wake and after a successful sweep or phase-up. createHero returns at
    /// once when a model already exists, so calling this again does not duplicate the model.
    /// </summary>
    public void UpdateWin()
    {
        createHero(_controller.SelectHero.Config.key);
        updateHeroIcon();
        updateHeroSkill();
        updateHeroUpPhase();
        updateHeroSupport();
        UpdateIntimacty();

    }

    /// <summary>
    /// Undoes the setup from findObject: stops the repeating invoke, removes both event handlers,
    /// destroys the model and nulls the field so any later handler sees no model.
    /// </summary>
    public void DestoryCallBack()
    {
        CancelInvoke("InitmactyHeartMovie");
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.UPDATE_INTIMACY, UpdateIntimacty);
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.PLAY_HERO_ACTION, OnPlayerMainAction);
        if(MyHeroModel!=null)
        {
            MyHeroModel.destroy();
        }
        MyHeroModel = null;

    }
    /// <summary>
    /// 辅助英雄
    /// </summary>
    private void updateHeroSupport()
    {
        // Returns before touching the layer when no hero is selected, so the layer keeps its
        // previous state.
        HeroData.HeroCell selectHero = _controller.SelectHero;
        if (selectHero == null) return;
        // The support layer is shown only when the hero has exactly four skill entries. The fourth
        // one, index 3, is the support skill, and its support_skill field holds a comma-separated
        // list of hero ids.
        List<ObjectSkillConfigItem> skills = selectHero.GetSkillDicts();
        if (skills.Count == 4)
        {
            ObjectSkillConfigItem skill = skills[3];
            _supportLayer.SetActive(true);
            Transform container = _supportLayer.transform;
            UILabel name = container.Find("name").GetComponent<UILabel>();
            UILabel desc = container.Find("desc").GetComponent<UILabel>();
            name.text = skill.name;
            desc.text = skill.desc;
            // Only the first two ids are examined by the loop below. For example, "12,0" gives two
            // entries.
            string[] ids = skill.support_skill.Split(',');

            // Counts satisfied slots: a slot is satisfied when the support hero is owned or its id
            // is 0.
            int supportCount = 0;
            // Worked example with ids "12,0" where hero 12 is owned: pass 0 makes the count 1,
            // pass 1 (id 0) makes it 2, and 2 ≥ 2 shows "get". If hero 12 is not owned, the count
            // ends at 1 and "lock" is shown.
            for (int i = 0; i < 2; i++)
            {

                GameObject supportGo = container.Find("need_" + i).gameObject;
                GameObject getSupportGo = container.Find("get").gameObject;
                GameObject lockSupportGo = container.Find("lock").gameObject;
                if (i < ids.Length)
                {
                    // int.Parse throws on any entry that is not a number, such as the empty piece
                    // left by a trailing comma.
                    int supportID = int.Parse(ids[i].ToString());
                    if (supportID != 0)
                    {
                        //非空
                        GameObject go = supportGo;
                        GameObject empty = go.transform.Find("non_empty").gameObject;
                        GameObject get = go.transform.Find("get").gameObject;
                        UISprite type = go.transform.Find("non_empty/type").GetComponent<UISprite>();
                        UISprite panel = go.transform.Find("non_empty/panel").GetComponent<UISprite>();
                        UISprite icon = go.transform.Find("non_empty/icon").GetComponent<UISprite>();
                        // A temporary cell used only for display. Its Config supplies the property
                        // badge and avatar, and its phase picks the frame sprite.
                        HeroData.HeroCell supportHero = new HeroData.HeroCell("0", supportID, 1, 9, 50f);
                        // When the id has no config, the pass ends here. Neither supportCount nor
                        // the get/lock state is updated for that slot.
                        if (supportHero == null || supportHero.Config == null) continue;
                        //英雄属性角标
                        type.spriteName = UtilTools.GetPropIconStr(supportHero.Config.hero_prop);
                        int phase = UtilTools.GetPhaseType(supportHero.phase);
                        // Phase type 4 reuses the type-3 frame. For example, type 4 gives
                        // "hero_icon_bg_3" and type 2 gives "hero_icon_bg_2".
                        panel.spriteName = "hero_icon_bg_" + (phase == 4 ? 3 : phase);
                        icon.spriteName = supportHero.Config.avatar;
                        supportGo.SetActive(true);
                        // Ownership is checked against the player's hero data, and only an owned
                        // support hero counts toward supportCount.
                        HeroData.HeroCell hero = GameDataMgr.HERO_DATA_MGR.FindSupportHero(supportID);
                        if (hero != null)
                        {
                            get.SetActive(true);
                            supportCount++;
                        }
                        else
                        {
                            get.SetActive(false);
                        }
                    }
                    else
                    {
                        supportGo.SetActive(false);
                        supportCount++;
                    }
                }
                else
                {
                    // A slot past the end of the id list is hidden and not counted. Because
                    // ids.Length is then smaller too, the comparison still works: for "12" one
                    // satisfied slot is enough.
                    supportGo.SetActive(false);
                }

                // "get" shows only when every listed id is owned, zero slots counting as owned. This is
                // evaluated per loop pass, so the result after the last pass is what stays
                // visible.
                if (supportCount >= ids.Length)
                {
                    getSupportGo.SetActive(true);
                    lockSupportGo.SetActive(false);
                }
                else
                {
                    getSupportGo.SetActive(false);
                    lockSupportGo.SetActive(true);
                }
            }
        }
        else
        {
            _supportLayer.SetActive(false);
        }
    }

    /// <summary>
    /// 获取最近关卡
    /// </summary>
    /// <param name="pieceID"></param>
    /// <returns></returns>
    private int getCloserLevelID(int pieceID)
    {
        // Picks the stage to sweep for a piece. Piece 0 gives 0. Otherwise it walks the piece's
        // comma-separated stage list in order, keeps the first id, then keeps each following id
        // while it is ≤ MaxLevel + 1000, and stops at the first one beyond. Example: stages
        // "1001,1002,1005" with MaxLevel 2 give 1001, then 1002 (≤ 1002), then 1005 breaks the
        // loop, so the result is 1002. The first id is returned even when it is beyond reach,
        // which updateHeroUpPhase uses to show the lock.
        if (pieceID == 0) return 0;
        StageClearingCopyConfigItem cfg = Utils.Singleton<ConfigDataMgr>.getInstance().StageClearingCopyCfg.GetDataByKey(pieceID);
        string strStageIDs = cfg.stage.ToString();
        string[] ids = strStageIDs.Split(',');
        int ret = 0;
        for (int i = 0; i < ids.Length; i++)
        {
            int id = int.Parse(ids[i]);
            if (ret == 0)
            {
                ret = id;
            }
            else
            {
                if (GameDataMgr.PLAYER_DATA.MaxLevel + 1000 >= id)
                {
                    ret = id;
                }
                else
                {
                    break;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// 升阶
    /// </summary>
    private void updateHeroUpPhase()
    {
        // Draws the phase-up panel. The pieces block is filled only when both a piece id and a
        // stage exist; otherwise haveNum stays 0 for the checks further down.
        HeroData.HeroCell selectHero = _controller.SelectHero;
        if (selectHero == null) return;
        UtilTools.SetPhaseText(_phaseHelpLabel, selectHero.UpgradeCfg.colour, selectHero.phase, true);
        int pieceID = selectHero.GetUpPhasePieceID();
        int needPieceNum = selectHero.GetUpPhasePieceNum();
        int haveNum = 0;
        int param = getCloserLevelID(pieceID);
        if (pieceID != 0 && param != 0)
        {
            haveNum = (int)GameDataMgr.BOX_SHOP.PrieceNum(pieceID);
            UISprite icon = _phaseLayerContainer.transform.Find("piece_bg/icon").GetComponent<UISprite>();
            UILabel name = _phaseLayerContainer.transform.Find("name").GetComponent<UILabel>();
            icon.spriteName = UtilTools.GetPieceIcon(pieceID);
            name.text = GameText.Format("hero_detail_phase_piece_name", selectHero.Config.name);
            UILabel num = _phaseLayerContainer.transform.Find("exp/num").GetComponent<UILabel>();
            UISlider slider = _phaseLayerContainer.transform.Find("exp/slider").GetComponent<UISlider>();
            num.text = haveNum + "/" + needPieceNum;
            // Float division. For example, 3 of 10 pieces gives 0.3. A needPieceNum of 0 would
            // give Infinity or NaN here rather than an exception.
            slider.value = (float)haveNum / (float)needPieceNum;

            //扫道
            UILabel saodaoCount = _phaseLayerContainer.transform.Find("saodao_btn/sd_count").GetComponent<UILabel>();
            saodaoCount.text = GameText.Format("level_sd_last", GameDataMgr.PLAYER_DATA.SaoDangCount);
            GameObject oneSaoDang = _phaseLayerContainer.transform.Find("saodao_btn").gameObject;
            GameObject tenSaoDang = _phaseLayerContainer.transform.Find("onekey").gameObject;
            // With enough pieces the sweep buttons are hidden and the phase-up button is shown;
            // otherwise the reverse.
            if (haveNum >= needPieceNum)
            {
                oneSaoDang.SetActive(false);
                tenSaoDang.SetActive(false);
                _phaseUpBtn.SetActive(true);
            }
            else
            {
                oneSaoDang.SetActive(true);
                tenSaoDang.SetActive(true);
                _phaseUpBtn.SetActive(false);
            }
            // The stage id is stored in each button's Tag, and the sweep handlers read it back
            // from the sender. Handlers are reassigned on every redraw, so each click uses the
            // current stage.
            ComponentData.Get(oneSaoDang).Tag = param;
            ComponentData.Get(tenSaoDang).Tag = param;
            UIEventListener.Get(oneSaoDang).onClick = onSaoDangClick;
            UIEventListener.Get(tenSaoDang).onClick = onSaoDangTenClick;

            //碎片最近的关卡
            UISprite levelbg = _phaseLayerContainer.transform.Find("bg").GetComponent<UISprite>();
            UILabel leve = _phaseLayerContainer.transform.Find("level").GetComponent<UILabel>();

            // Stage ids carry a 1000 offset, the same one getCloserLevelID compares against. For
            // example, 1002 is shown as stage 2.
            leve.text = GameText.Format("dog_guan_ka", param - 1000);
            NormalCopyConfigItem cfg = Utils.Singleton<ConfigDataMgr>.getInstance().NormalCopyCfg.GetDataByKey(param);
            if (cfg != null)
                levelbg.spriteName = "level_bg_" + (cfg.pic - 100);
        }
        // Phase 21 or no piece id counts as maxed: the tip is shown and the button hidden. This
        // overrides the button state set in the block above.
        if (selectHero.phase == 21 || pieceID == 0)
        {
            _phaseMaxTip.SetActive(true);
            _phaseUpBtn.SetActive(false);
            _phaseLayerContainer.alpha = 0.5f;
        }
        else
        {
            _phaseMaxTip.SetActive(false);
            // The panel is dimmed once enough pieces are collected, and at full opacity while
            // pieces are still needed.
            if (haveNum >= needPieceNum)
            {
                _phaseUpBtn.SetActive(true);
                _phaseLayerContainer.alpha = 0.5f;
            }
            else
            {
                _phaseUpBtn.SetActive(false);
                _phaseLayerContainer.alpha = 1;
            }
        }

        // Runs last, so its dimming wins over the alpha set above. It fires only when the chosen
        // stage is still beyond MaxLevel + 1000, which means the first listed stage is not reached
        // yet. The lock label then shows that stage number with the offset removed.
        if (param > GameDataMgr.PLAYER_DATA.MaxLevel + 1000)
        {
            _phaseLayerContainer.alpha = 0.5f;
            _phaseLock.SetActive(true);
            _phaseLock.GetComponent<UILabel>().text = GameText.Format("hero_detail_phase_lock", param - 1000);
        }
        else
        {
            _phaseLock.SetActive(false);
        }
    }

    private void onSaoDangTenClick(GameObject sender)
    {
        // Ten sweeps need at least 10 remaining. With fewer, no request is sent and LevelSweepWin
        // is opened instead.
        if (GameDataMgr.PLAYER_DATA.SaoDangCount < 10)
        {
            UIManager.CreateWin("LevelSweepWin", false);
            return;
        }
        int param = ComponentData.Get(sender).Tag;
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("id", param.ToString());
        dict.Add("num", "10");
        // Both sweep buttons post to the same endpoint and differ only in "num". The reply goes to
        // onSaoDangCall.
        HttpHelper.GetMgr().SendRequest(dict, "/hero/killAll", onSaoDangCall);
    }

    private void onSaoDangClick(GameObject sender)
    {
        // A single sweep needs a count above 0; otherwise LevelSweepWin opens in place of the
        // request.
        if (GameDataMgr.PLAYER_DATA.SaoDangCount <= 0)
        {
            UIManager.CreateWin("LevelSweepWin", false);
            return;
        }
        int param = ComponentData.Get(sender).Tag;
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("id", param.ToString());
        dict.Add("num", "1");
        HttpHelper.GetMgr().SendRequest(dict, "/hero/killAll", onSaoDangCall);
    }

    /// <summary>
    /// On success the reply's pieces go to the bag, then a full redraw rereads the piece counts and
    /// the sweep count.
    /// </summary>
    private void onSaoDangCall(LitJson.JsonData jsonData)
    {
        // A failed reply is ignored: no pieces are added and nothing is redrawn.
        if (HttpUtil.IsBackSucc(jsonData))
        {
            LitJson.JsonData patch = jsonData["data"]["activeitem"]["patch"];
            // Pieces from a sweep are added to the existing count. HeroPhaseUpCall, by contrast,
            // sets the count outright.
            GameDataMgr.BOX_SHOP.AddPieceOther(int.Parse(patch["id"].ToString()), uint.Parse(patch["num"].ToString()));
            UpdateWin();

        }
    }
    private void updateHeroSkill()
    {
        HeroData.HeroCell selectHero = _controller.SelectHero;
        if (selectHero == null) return;
        // Indexed in step with the skill slots: a triggered skill in slot i is labelled with level
        // triggerLevels[i], so slot 1 uses 5.
        int[] triggerLevels = { 2, 5, 9 };
        List<ObjectSkillConfigItem> skills = selectHero.GetSkillDicts();
        for (int i = 0; i < _tfSkillCells.Length; i++)
        {
            Transform skillGo = _tfSkillCells[i];
            GameObject activeGo = skillGo.Find("act_bg").gameObject;
            GameObject unactiveGo = skillGo.Find("non_bg").gameObject;
            UILabel name = skillGo.Find("name").GetComponent<UILabel>();
            UILabel desc = skillGo.Find("desc").GetComponent<UILabel>();

            // Slot i counts as active when the phase type is at least i + 1. For example, phase
            // type 2 activates slots 0 and 1 and leaves slot 2 inactive.
            if (UtilTools.GetPhaseType(selectHero.phase) >= i + 1)
            {
                activeGo.SetActive(true);
                unactiveGo.SetActive(false);
            }
            else
            {
                activeGo.SetActive(false);
                unactiveGo.SetActive(true);
            }

            // Slots beyond the skill count keep whatever name and description they showed before.
            if (i < skills.Count)
            {
                ObjectSkillConfigItem skill = skills[i];
                if (skill.trigger_type != 0)
                {
                    UtilTools.SetPhaseText(name, skill.name, triggerLevels[i], true);
                }
                else
                {
                    name.text = skill.name;
                }
                desc.text = skill.desc;
            }
        }
    }

    #endregion

    #region 模型相关
    private void createHero(string dictID)
    {
        // Only the first call builds a model. Later UpdateWin calls keep the existing model even
        // if SelectHero has changed.
        if (MyHeroModel != null) return;
        GameObject _goPlayer = new GameObject(dictID);
        _goPlayer.transform.parent = _modelParent.transform;
        // The holder sits 50 units below the model parent, and the model is placed at the holder's
        // origin.
        _goPlayer.transform.localPosition = new Vector3(0, -50, 0);
        //创建模型
        Singleton<player.PlayerManager>.getInstance().createModel(
            dictID,
            (player.Model model) =>
            {
                // The lambda captures the holder transform, so the loaded model is attached there
                // whenever the callback arrives.
                OnCreateModelEventHandle(model, dictID, _goPlayer.transform, string.Empty);
            },
            1,
            false
        );
    }

    /// <summary>
    /// Swaps the model to the outline shader, then sets the outline width and colour on every
    /// material of every skinned mesh. Renderer.materials returns per-renderer instances, so shared
    /// material assets are not edited.
    /// </summary>
    private void SetModelMat(player.Model modelData)
    {
        Color LineColor = Color.black;
        Shader outline = Shader.Find("Custom/BattlePlayerOutline");
        modelData.setShader(outline);
        foreach (SkinnedMeshRenderer r in modelData.ModelRootObj.GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            foreach (Material m in r.materials)
            {
                m.SetFloat("_Outline", 0.0025f);
                m.SetColor("_OutlineColor", LineColor);
            }
        }
    }
    private void OnCreateModelEventHandle(player.Model pModelObject, string idPlayer, Transform tfTarget, string strName)
    {
        // From this assignment on, the drag, click and action handlers act on the model.
        MyHeroModel = pModelObject;
        GameObject goChildObject = pModelObject.ModelRootObj;
        goChildObject.name = "Model";
        goChildObject.transform.parent = tfTarget;
        goChildObject.transform.localRotation = Quaternion.Euler(new Vector3(2.630552f, -162.0f, -8.813827E-07f));
        goChildObject.transform.localPosition = new Vector3(0, 0, 0);
        //游戏UI使用的layer

        float headerScale = 0.15f;
        // The model is shrunk to 0.15 of its size on all axes.
        goChildObject.transform.localScale = new Vector3(headerScale, headerScale, headerScale);
        UtilTools.SetLayerRecursive(pModelObject.ModelRootObj, "");
        // 模型设置轮廓
        SetModelMat(pModelObject);
        UtilTools.SetModelRenderQueueByUIParent(_modelParent.transform, tfTarget, 5);
        //英雄特效
        if (UtilTools.GetPhaseType(_controller.SelectHero.phase) >= HeroData.HeroCell.HeroEffLimit)
        {
            effect.EffectObject eff = Singleton<effect.EffectManager>.getInstance().addEffect(_modelParent.transform, "Effects/Prefab/effect_214.prefab", true, 20, 1, 1);
            eff.setLocalScale(new Vector3(1, 1, 1));
            eff.TransformName = "heroEff";
        }
    }
    private void OnDragModelCall(GameObject go, Vector2 delta)
    {
        if (MyHeroModel == null) return;
        // Horizontal drag turns the model around its Y axis. delta.x is negated, so the model
        // turns opposite to the raw drag delta.
        MyHeroModel.rotate(0, -delta.x, 0);
    }
    private void OnClickModelCall(GameObject go)
    {
        if (MyHeroModel == null) return;
        // Opens intimacy with type 2, while the thermometer button uses type 1.
        IntimacyController.OpenByType(2, _controller.SelectHero);
    }
    #endregion
    /// <summary>
    /// Redraws the hero card. It is called from UpdateWin, after a level-up and on every intimacy
    /// update. GetIntimactyType picks the arrow: 1 shows up, -1 shows down, and any other value
    /// hides it.
    /// </summary>
    private void updateHeroIcon()
    {
        GameObject iconGo = _heroObjCell;
        HeroData.HeroCell cell = _controller.SelectHero;
        if (cell == null) return;
        GameObject hasObj = iconGo.transform.Find("non_empty").gameObject;
        UISprite upOrdown = iconGo.transform.Find("fight_up").GetComponent<UISprite>();
        upOrdown.gameObject.SetActive(true);
        if (cell.GetIntimactyType() == 1)
        {
            upOrdown.spriteName = "hero_arrow_up";
        }
        else if (cell.GetIntimactyType() == -1)
        {
            upOrdown.spriteName = "hero_arrow_down";
        }
        else
        {
            upOrdown.gameObject.SetActive(false);
        }
        hasObj.SetActive(true);
        UILabel name = iconGo.transform.Find("name_label").GetComponent<UILabel>();
        UILabel level = iconGo.transform.Find("non_empty/Lv/lv").GetComponent<UILabel>();
        UILabel fight = iconGo.transform.Find("non_empty/Fight/fight").GetComponent<UILabel>();
        GameObject upgrade = iconGo.transform.Find("non_empty/upgrade").gameObject;
        upgrade.SetActive(false);
        //英雄属性角标
        UISprite heroProp = iconGo.transform.Find("non_empty/type").GetComponent<UISprite>();
        UISprite panelSprite = iconGo.transform.Find("non_empty/panel").GetComponent<UISprite>();
        UISprite icon = iconGo.transform.Find("non_empty/icon").GetComponent<UISprite>();
        icon.gameObject.SetActive(false);
        level.text = string.Format(GameText.GetStr("dog_level"), cell.Lv);
        fight.text = cell.GetIntimactyColor() + UtilTools.GetShortStringNumber(cell.GetHeroFight());
        heroProp.spriteName = UtilTools.GetPropIconStr(cell.Config.hero_prop);
        int phase = UtilTools.GetPhaseType(cell.phase);
        // Same mapping as the support frames, with phase type 4 using the type-3 sprite, but under
        // the "hero_plane_" prefix.
        panelSprite.spriteName = "hero_plane_" + (phase == 4 ? 3 : phase);

        // The property text is wrapped in the colour string for that property and appended to the
        // hero's name.
        string heroPropStr = GameText.Format("common_prop_str_color_" + cell.Config.hero_prop, "(" + GameText.GetStr("common_hero_prop_str_" + cell.Config.hero_prop) + ")");
        name.text = cell.Config.name + heroPropStr;

    }

    public void OnClickUpgradeCall(GameObject sender) { }

    public void OnCloseBtnCall(GameObject sender)
    {
        _controller.GoBack();
    }

    public void OnClickHeroInfo(GameObject sender)
    {
        // Hides the top money bar and the model while the info layer is open. OnCloseHeroInfo
        // reverses both steps, so the two handlers work as a pair.
        UtilTools.HideMoneyTopWin();
        HeroData.HeroCell _selectHero = _controller.SelectHero;
        _infoTitle.text = _selectHero.Config.name;
        _infoDesc.text = _selectHero.Config.desc;
        _infoLayer.SetActive(true);
        _modelParent.SetActive(false);

    }

    public void OnCloseHeroInfo(GameObject sender)
    {
        _infoLayer.SetActive(false);
        _modelParent.SetActive(true);
        UtilTools.ShowMoneyTopWin();
    }

    /// <summary>
    /// 升阶
    /// </summary>
    /// <param name="sender"></param>
    public void OnPhaseUpBtnCall(GameObject sender)
    {
        // Sends the hero's uuid. The reply is handled in HeroPhaseUpCall.
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("id", _controller.SelectHero.uuid);
        HttpHelper.GetMgr().SendRequest(dict, "/hero/heroqual", HeroPhaseUpCall);
    }
    public void HeroPhaseUpCall(LitJson.JsonData data)
    {
        // Success means the reply code equals the string "0". Any other reply leaves the hero and
        // the window unchanged.
        if (data["code"].Equals((LitJson.JsonData)"0"))
        {
            _controller.SelectHero.phase = int.Parse(data["data"]["hero"]["quality"].ToString());
            _controller.SelectHero.updateHeroCell();
            int dictID = _controller.SelectHero.UpgradeCfg.need_item1_id;
            uint pieceNum = uint.Parse(data["data"]["num"].ToString());
            // The piece count from the reply replaces the stored count rather than being added to
            // it.
            GameDataMgr.BOX_SHOP.SetPieceOther(dictID, pieceNum);
            GameDataMgr.PLAYER_DATA.CurrentCharm = int.Parse(data["data"]["glamour"].ToString());
            // The main hero window is asked to refresh before this window redraws. The effect then
            // plays on top of the redrawn view.
            UIManager.GetControler<HeroMainWinController>().RequestUpdate();
            UpdateWin();

            PlayPhaseUpEffect();
        }
    }

    private void PlayPhaseUpEffect()
    {
        // Any phase type above 0 plays the same prefab, BaseEffectID + 1, which gives effect_302
        // for types 1 to 3 alike.
        int type = UtilTools.GetPhaseType(_controller.SelectHero.phase);
        int BaseEffectID = 301;
        if (type > 0)
        {
            int effectID = BaseEffectID + 1;
            String _effectPath = "Effects/Prefab/effect_" + effectID + ".prefab";
            effect.EffectObject eff = Singleton<effect.EffectManager>.getInstance().addEffect(_modelParent.transform, _effectPath, false, 20, 1, 1);
            if (eff != null)
            {
                eff.setLocalPosition(new Vector3(0, -49, 0));
                eff.setLocalScale(new Vector3(1, 1, 1));
            }
        }
    }

    /// <summary>
    /// Exchange“替换”
    /// </summary>
    /// <param name="sender"></param>
    public void OnExchangeBtnCall(GameObject sender)
    {
        // In formation mode, exchange hands this hero to the formation window and closes this
        // window. Otherwise the button starts the confirm-and-resolve flow below.
        if (_controller.IsFormation)
        {
            UIManager.GetControler<HeroFormationWinController>().SelectHeroCell = _controller.SelectHero;
            UIManager.CreateWin("HeroFormationWin", false);
            OnCloseBtnCall(null);
        }
        else
        {
            //守关英雄
            if (_controller.SelectHero.ExsitFormation.Count != 0)
            {
                UtilTools.ShowMessage(GameText.GetStr("hero_message_1"), "[24fcff]");
                return;
            }
            // Phase type is capped at 3 to pick the name colour, so type 4 uses the type-3 colour.
            int heroPhase = Math.Min(UtilTools.GetPhaseType(_controller.SelectHero.phase), 3);
            string heroPropStr = "(" + GameText.GetStr("common_hero_prop_str_" + _controller.SelectHero.Config.hero_prop) + ")";
            string heroName = GameText.Format("common_phase_str_color_" + heroPhase, _controller.SelectHero.Config.name + heroPropStr);
            string des = GameText.GetStr("hero_message_3");
            EventManager.DelegateType.MessageDialogCallback dialogCallback =
                () =>
                {
                    // Runs only if the player confirms the dialog. A successful resolve closes the
                    // window; a failure shows the same message as the formation check.
                    if (GameDataMgr.HERO_DATA_MGR.ResolveHero(_controller.SelectHero))
                    {
                        OnCloseBtnCall(null);
                    }
                    else
                    {
                        UtilTools.ShowMessage(GameText.GetStr("hero_message_1"), "[24fcff]");
                    }
                };

            UtilTools.MessageDialog(GameText.Format("hero_message_2", heroName, _controller.SelectHero.GetResolveCount()), "FFFFFF", "Center", dialogCallback, null, false, string.Empty, des);
        }
    }

    public void OnUpgradeBtnCall(GameObject sender)
    {
        HeroData.HeroCell cell = _controller.SelectHero;
        // Fight is captured before LevelUp so the callback can show the gain. For example, 1200
        // before and 1260 after shows "+60".
        int oldFight = cell.GetHeroFight();
        cell.LevelUp(() =>
       {
           UtilTools.UpdatePlayerInfo();
           updateHeroIcon();
           _operLabel_2.text = UtilTools.GetShortStringNumber(_controller.SelectHero.GetObjectUpgradeMoney());

           int fight = cell.GetHeroFight();
           UtilTools.ShowLevelLabel(sender, (fight - oldFight).ToString(), "[69ff1f]+1   +");
       });
    }

    public void OnDownBtnCall(GameObject sender)
    {
        // In formation mode, down removes the hero, refreshes the main window and closes; a failed
        // removal shows a message. Otherwise it opens the formation window for this hero and
        // closes this one.
        if (_controller.IsFormation)
        {
            if (GameDataMgr.HERO_DATA_MGR.RemoveHero(_controller.SelectHero, -2))
            {
                UIManager.GetControler<HeroMainWinController>().RequestUpdate();

                OnCloseBtnCall(null);
            }
            else
            {
                UtilTools.ShowMessage(GameText.GetStr("hero_message_4"), "[24fcff]");
            }
        }
        else
        {
            UIManager.GetControler<HeroFormationWinController>().SelectHeroCell = _controller.SelectHero;
            UIManager.CreateWin("HeroFormationWin", false);
            OnCloseBtnCall(null);
        }
    }

    #region 亲密度相关

    /// <summary>
    /// 点击进亲密度
    /// </summary>
    /// <param name="go"></param>
    private void OnOpenIntimacy(GameObject go)
    {
        IntimacyController.OpenByType(1, _controller.SelectHero);
    }

    /// <summary>
    /// 更新亲密度
    /// </summary>
    private void UpdateIntimacty(EventManager.EventMultiArgs args = null)
    {
        // Intimacy is on a 0–100 scale. For example, 37.5 gives fillAmount 0.375 and the label
        // "37.5%", since the label is rounded to one decimal.
        float point = _controller.SelectHero.Intimacty;
        _thermometer.fillAmount = point != 0 ? point / 100 : 0;
        _thermometerLb.text = Math.Round(point, 1) + "%";
        // UpdateWin calls this with no arguments. The UPDATE_INTIMACY event may pass "add" to pop
        // up a floating "+x%" over the gauge.
        if (args != null && args.ContainsKey("add"))
        {
            UtilTools.ShowLevelLabel(_thermometer.gameObject, args.GetArg<float>("add").ToString() + "%", "[69ff1f]+");
        }
        updateHeroIcon();
    }

    /// <summary>
    /// 亲密度特效
    /// </summary>
    private void InitmactyMovie()
    {
        // InvokeRepeating resolves the method by its name string, so the string must match
        // InitmactyHeartMovie exactly. The first run is immediate, then one every 3 seconds.
        InvokeRepeating("InitmactyHeartMovie", 0, 3);
    }

    private void InitmactyHeartMovie()
    {
        // Each cycle queues three scale tweens: up to 1.2 over 0.3 s, down to 0.8 after a 0.3 s
        // delay, and back to 1 after a 0.6 s delay. That is 0.9 s of motion inside each 3 s
        // period.
        Hashtable args = new Hashtable();
        args.Add("time", 0.3f);
        args.Add("delay", 0.3f);
        args.Add("scale", new Vector3(0.8f, 0.8f, 0.8f));
        args.Add("easetype", iTween.EaseType.easeOutBack);

        Hashtable args2 = new Hashtable();
        args2.Add("time", 0.3f);
        args2.Add("delay", 0.6f);
        args2.Add("easetype", iTween.EaseType.easeOutBack);
        args2.Add("scale", new Vector3(1f, 1f, 1f));

        iTween.ScaleTo(_thermometerHeart, new Vector3(1.2f, 1.2f, 1.2f), 0.3f);
        iTween.ScaleTo(_thermometerHeart, args);
        iTween.ScaleTo(_thermometerHeart, args2);
    }

    /// <summary>
    /// 让模型动起来
    /// </summary>
    /// <param name="args"></param>
    private void OnPlayerMainAction(EventManager.EventMultiArgs args)
    {
        // The action is read and logged before the null check, so the warning appears even when no
        // model exists yet.
        int action = args.GetArg<int>("action");
        Utils.LogSys.LogWarning("----->动作" + action);
        if (MyHeroModel == null) return;
        MyHeroModel.playAnimationsAndReset(new int[] { action });
    }
    #endregion
}
