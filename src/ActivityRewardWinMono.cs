/*
 * Builds the reward popup content as soon as the component wakes. It finds the widgets under
 * "WinBox" and wires both buttons to close the window. Empty title or description text falls back
 * to localized defaults. Each reward clones the RewardCell template and shows one of four
 * sub-views picked by reward type. It then sets the count and attaches the clone to RewardLayer.
 * The controller is fetched by the fixed name "ActivityRewardWin", so it must be registered under
 * that name with its fields set before the window is created.
 */
using UnityEngine;
using UI.Controller;
using System;
using System.Collections.Generic;
using effect;
public class ActivityRewardWinMono : BaseMono
{
    private const string _container = "WinBox";
    private ActivityRewardWinController _controller;

    private UILabel _title;
    private UILabel _desc;

    private GameObject _rewardLayer;
    private GameObject _btnClose;
    private GameObject _btnOk;

    private GameObject _rewardCell;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }
    private void findObject()
    {
        // The cast needs the controller to be registered under exactly this name.
        _controller = (ActivityRewardWinController)UIManager.GetControler("ActivityRewardWin");
        _rewardLayer = FindGameObject(_container + "/RewardLayer");
        _btnClose = FindGameObject(_container + "/BtnClose");
        _btnOk = FindGameObject(_container + "/OKButton");
        _rewardCell = FindGameObject(_container + "/RewardCell");
        _title = FindGameObject(_container +"/Title").GetComponent<UILabel>();
        _desc = FindGameObject(_container + "/TipText").GetComponent<UILabel>();

        // Close and OK share one handler, so both simply destroy the window.
        UIEventListener.Get(_btnClose).onClick = onBtnBackCall;
        UIEventListener.Get(_btnOk).onClick = onBtnBackCall;
    }

	void onBtnBackCall(GameObject go)
	{
        _controller.GoBack();
	}

    public void SetRewardInfo()
    {
        List<ActivityRewardInfo> _RewardList=_controller.RewardList;
        // Title and Desc must be non-null; an empty string selects the localized default text
        // instead.
        _title.text = (!_controller.Title.Equals(string.Empty))?_controller.Title:GameText.GetStr("common_normal_reward_title");
        _desc.text = (!_controller.Desc.Equals(string.Empty))?_controller.Desc : GameText.GetStr("common_normal_reward_memo");
        for (int i=0;i<_RewardList.Count;i++)
        {
            ActivityRewardInfo Reward = _RewardList[i];
            // The template stays where it is and only its clones are configured and reparented.
            GameObject rewardCell = UnityEngine.Object.Instantiate(_rewardCell) as GameObject;
            Transform root = rewardCell.transform;
            UISprite iconSp = root.Find("icon").GetComponent<UISprite>();
            UISprite boxSp = root.Find("box").GetComponent<UISprite>();
            GameObject PieceObj = root.Find("piece").gameObject;
            GameObject CardObj = root.Find("ObjCell").gameObject;
            UISprite PieceSp = root.Find("piece/icon").GetComponent<UISprite>();
            // The branches are RES (plain icon), PIECE (piece icon), HERO (card view) and anything
            // else (box icon); each branch turns on exactly one sub-view.
            if (Reward.type == ERewardType.RES)
            {
                iconSp.gameObject.SetActive(true);
                boxSp.gameObject.SetActive(false);
                PieceObj.SetActive(false);
                CardObj.SetActive(false);
                // The sprite key appends dictID to the prefix, so dictID 3 gives
                // "common_res_icon_3".
                iconSp.spriteName = GameText.Format("common_res_icon_" + Reward.dictID);
            }
            else if (Reward.type == ERewardType.PIECE)
            {
                iconSp.gameObject.SetActive(false);
                boxSp.gameObject.SetActive(false);
                PieceObj.SetActive(true);
                CardObj.SetActive(false);
                PieceSp.spriteName = UtilTools.GetPieceIcon(Reward.dictID);
            }
            else if(Reward.type == ERewardType.HERO)
            {
                iconSp.gameObject.SetActive(false);
                boxSp.gameObject.SetActive(false);
                PieceObj.SetActive(false);
                CardObj.SetActive(true);
                GameObject nonEnptyGo = CardObj.transform.Find("non_empty").gameObject;
                nonEnptyGo.SetActive(true);

                UISprite typeSp = CardObj.transform.Find("non_empty/type").GetComponent<UISprite>();
                UISprite panelSp = CardObj.transform.Find("non_empty/panel").GetComponent<UISprite>();
                UISprite actorSp = CardObj.transform.Find("non_empty/icon").GetComponent<UISprite>();

                int phase=Reward.phase;
                // A temporary hero cell with an empty id, level 1 and the reward's phase is built
                // only to read its config and phase.
                HeroData.HeroCell cell = new HeroData.HeroCell(string.Empty, Reward.dictID, 1, phase);
                if (cell != null)
                {
                    typeSp.spriteName = UtilTools.GetPropIconStr(cell.Config.hero_prop);
                    int phaseTp = UtilTools.GetPhaseType(cell.phase);
                    // Phase type 4 reuses background 3. For example, type 4 gives "hero_icon_bg_3"
                    // and type 2 gives "hero_icon_bg_2".
                    panelSp.spriteName = "hero_icon_bg_" + (phaseTp == 4 ? 3 : phaseTp);
                    actorSp.spriteName = cell.Config.avatar;
                    // The glow effect is added at triple scale only when the phase type reaches
                    // HeroEffLimit.
                    if (UtilTools.GetPhaseType(cell.phase) >= HeroData.HeroCell.HeroEffLimit)
                    {
                        effect.EffectObject effectObject =
						Utils.Singleton<effect.EffectManager>.getInstance().addEffect(
                            CardObj.transform, "Effects/Prefab/effect_214.prefab", true,20 ,0.5f);
                        effectObject.TransformName = "heroEff";
                        effectObject.setLocalScale(new Vector3(3f, 3f, 3f));
                    }

                    int parseType = UtilTools.GetPhaseType(cell.phase);
                    AddPiceEffect(CardObj, parseType);
                }
            }
            else
            {
                iconSp.gameObject.SetActive(false);
                boxSp.gameObject.SetActive(true);
                PieceObj.SetActive(false);
                CardObj.SetActive(false);
                boxSp.spriteName = UtilTools.GetBoxIconStr(Reward.dictID.ToString());
            }
            UILabel numLable = root.Find("num").GetComponent<UILabel>();
            numLable.text = "x" + Reward.num;
            // The cell is attached to RewardLayer only after all its sprites and labels are set.
            root.parent = _rewardLayer.transform;
        }
    }
	
	/// <summary>
	/// Removes any earlier child named "effect" and then adds a tier effect. Type 2 gets effect 306
	/// and types above 3 get effect 307; types 1 and 3 get none. The new effect is named "effect"
	/// so a later call can find and remove it.
	/// </summary>
	private void AddPiceEffect(GameObject objCell,int parseType)
	{
		Transform carTraform =objCell.transform.Find("effect");
		if (carTraform)
			NGUITools.Destroy(carTraform.gameObject);

		string pEffectPath=string.Empty;
		if (parseType == 2)
		{
		    pEffectPath = "Effects/Prefab/effect_306.prefab";
		}
		else if (parseType > 3)
		{
			pEffectPath = "Effects/Prefab/effect_307.prefab";
		}
		if (!pEffectPath.Equals(string.Empty))
		{
			effect.EffectObject effectObject =
			Utils.Singleton<effect.EffectManager>.getInstance().addEffect(
			objCell.transform, pEffectPath, false, 20, 1f);
			if (effectObject != null)
				effectObject.TransformName = "effect";
		}
	}

    /// <summary>
    /// Called on wake and through the controller's OnUpdateWin. Each call runs SetRewardInfo, which
    /// adds a new set of cells to RewardLayer.
    /// </summary>
    public void UpdateWin()
    {
        SetRewardInfo();
    }

    /// <summary>
    /// Called from the controller's UIDestroyCallback; it holds nothing to release.
    /// </summary>
    public void DestoryCallBack()
    {

    }

}
