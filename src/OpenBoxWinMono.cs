/*
 * Plays the opening of the box named by the controller's BoxID and reveals its rewards one card at
 * a time. SetRewardList copies the rewards and calls UpdateWin, which shows the closed box and,
 * 0.4 s later, adds the box effect and flips the first card. Each later tap calls onClickBoxCall,
 * which tweens a blank card into place. RotationEnd then fills the card from the head of the list
 * and removes that entry. The _isAction flag blocks new flips until 0.3 s after each reveal. Once
 * the list is empty, a tap closes the window through the controller.
 */
using UnityEngine;
using System;
using System.Collections;
using UI.Controller;
using Utils;
using System.Collections.Generic;
using MyExtensionMethod;

public class OpenBoxWinMono : BaseMono {
	private const string _container = "Container";
	private OpenBoxWinController _controller;
	private GameObject _goBack;
	private GameObject _box;
	private GameObject _goCard;
	private GameObject _goObjCell;
	private GameObject _goCardNum;
	private GameObject _goEffect;
	private GameObject _goGold;
	private GameObject _goPiece;
	private GameObject _goOpenning;
	private GameObject _goOpened;
	private UISprite _spBox;
	private UISprite _spCard;
	private UILabel _lbName;
	private UILabel _lbNum;
	private UILabel _lbCardNum;

	/// <summary>
	/// Rewards still to reveal; index 0 is the next card that RotationEnd shows.
	/// </summary>
	private List<BoxRewardInfo> _listBoxRewards = new List<BoxRewardInfo>();

	private effect.EffectObject _boxEffect;

	protected override void ReplaceAwake()
	{
		// findObject must run first, because setBoxQuality reads BoxID from the controller it
		// fetches.
		findObject();
		setBoxQuality();
	}

	private void setBoxQuality()
	{
		setBoxSprite(_goOpenning);
		setBoxSprite(_goOpened);
	}

	/// <summary>
	/// Gives a box container's outer, middle and inner sprites the frames for BoxID with part
	/// numbers 1, 2 and 3. The middle sprite is optional, so a container without "Sprite2" keeps
	/// only two parts.
	/// </summary>
	private void setBoxSprite(GameObject container)
	{
		// 外区
		UISprite sprite0 = container.transform.Find("Sprite").GetComponent<UISprite>();
		sprite0.spriteName = UtilTools.GetBoxAnimateStr(_controller.BoxID, 1);
		// 中间
		if (container.transform.Find("Sprite2") != null) {
			UISprite sprite = container.transform.Find("Sprite2").GetComponent<UISprite>();
			sprite.spriteName = UtilTools.GetBoxAnimateStr(_controller.BoxID, 2);
		}
		// 里区
		UISprite sprite2 = container.transform.Find("Sprite3").GetComponent<UISprite>();
		sprite2.spriteName = UtilTools.GetBoxAnimateStr(_controller.BoxID, 3);
	}

	/// <summary>
	/// The rewards are copied into this window's own list, so later changes to the caller's list do
	/// not alter the reveal order.
	/// </summary>
	public void SetRewardList(List<BoxRewardInfo> list)
	{
		_listBoxRewards.Clear ();
		_listBoxRewards.AddRange (list);
		UpdateWin ();
	}

	private void findObject()
	{
		_controller = (OpenBoxWinController)UIManager.GetControler("OpenBoxWin");
		_box = FindGameObject(_container + "/box");
		_goBack = FindGameObject (_container + "/bg");
		_goCard = FindGameObject (_container + "/card");
		_goObjCell = FindGameObject (_container + "/card/ObjCell");
		_goCardNum = FindGameObject (_container + "/card_num");
		_goEffect = FindGameObject (_container + "/card/effect");
		_goGold = FindGameObject (_container + "/card/gold");
		_goPiece = FindGameObject (_container + "/card/piece");
		_goOpenning = FindGameObject (_container + "/Container");
		_goOpened = FindGameObject (_container + "/Container2");
		_spBox = _box.GetComponent<UISprite> ();
		_spCard = _goCard.GetComponent<UISprite> ();
		_lbName = FindGameObject(_container + "/card/name").GetComponent<UILabel>();
		_lbNum = FindGameObject (_container + "/card/num").GetComponent<UILabel> ();
		_lbCardNum = FindGameObject (_container + "/card_num/num").GetComponent<UILabel> ();
		UIEventListener.Get (_goBack).onClick = onClickBackCall;
		UIEventListener.Get (_goOpenning.transform.Find ("click").gameObject).onClick = onClickOpenningBox;
		UIEventListener.Get (_goOpened.transform.Find ("click").gameObject).onClick = onClickOpenedBox;
	}

	void onClickBackCall(GameObject sender)
	{
		// 如果还有未翻完的卡片则优先翻卡，翻完再关闭窗口
		if (_listBoxRewards.Count > 0) {
			onClickBoxCall (null);
		} else {
			_controller.GoBack ();
		}
	}

	/// <summary>
	/// Set by onClickBoxCall when a flip starts and cleared 0.3 s after RotationEnd through Invoke,
	/// so taps during the tweens are ignored.
	/// </summary>
	private bool _isAction = false;
	private void releaseAction()
	{
		_isAction = false;
	}

	/// <summary>
	/// Maps the texture type that GetBoxTextureType returns for the box id to an effect prefab
	/// path. Types outside 0 to 5 give null.
	/// </summary>
	private string getBoxEffect(int boxType)
	{
		string effect = null;
		int type = UtilTools.GetBoxTextureType (boxType.ToString ());
		switch (type)
		{
		case 0:
			effect = "Effects/Prefab/effect_202.prefab";
			break;
		case 1:
			effect = "Effects/Prefab/effect_201.prefab";
			break;
		case 2:
			effect = "Effects/Prefab/effect_203.prefab";
			break;
		case 3:
			effect = "Effects/Prefab/effect_210.prefab";
			break;
		case 4:
			effect = "Effects/Prefab/effect_211.prefab";
			break;
		case 5:
			effect = "Effects/Prefab/effect_212.prefab";
			break;
		}
		return effect;
	}

	/// <summary>
	/// 开启中的宝箱事件
	/// </summary>
	/// <param name="sender">Sender.</param>
	void onClickOpenningBox(GameObject sender)
	{
		// 奖励列表不为空才点击宝箱
		if (_listBoxRewards.Count <= 0) {
			onClickBackCall (null);
			return;
		}
		// 关闭开启中的宝箱
		_goOpened.SetActive (true);
		_goOpenning.SetActive (false);
		if (_boxEffect != null) {
			_boxEffect.destroy ();
			_boxEffect = null;
		}
		if (_boxEffect == null) {
			GameObject parent = _goOpened.transform.Find ("Sprite").gameObject;
			_boxEffect = Singleton<effect.EffectManager>.getInstance().addEffect(parent.transform, getBoxEffect(int.Parse(_controller.BoxID)), true);
			_boxEffect.setLocalScale (new Vector3 (1f, 1f, 1f));
		}
		// 打开宝箱
		onClickBoxCall (null);
	}

	/// <summary>
	/// 开启宝箱展示后的点击事件
	/// </summary>
	/// <param name="sender">Sender.</param>
	void onClickOpenedBox(GameObject sender)
	{
		// 奖励列表不为空才点击宝箱
		if (_listBoxRewards.Count <= 0) {
			onClickBackCall (null);
			return;
		}
		_goOpened.GetComponent<Animator> ().Play ("test3");
		Animator animator = _goOpened.GetComponent<Animator> ();
		// Rebind resets the Animator before "test3" plays, so the opened-box animation starts over
		// on each tap.
		animator.Rebind ();
		animator.Play ("test3");
		// 打开宝箱
		onClickBoxCall (null);
	}

	void onClickBoxCall(GameObject sender)
	{
		// 如果正在播放动画则不响应点击事件
		if (_isAction) {
			return;
		}
		_isAction = true;
		// 如果已经没有奖励了则关闭窗口
		if (_listBoxRewards.Count <= 0) {
			onClickBackCall (null);
			return;
		}
		// Any large hero effect left from the previous card is removed before the next flip, both
		// the "heroEff" node and the tracked effect object.
		Transform heroEff = _goCard.transform.Find ("heroEff");
		if (heroEff != null) {
			NGUITools.Destroy (heroEff.gameObject);
			if (_goCardHeroEff != null) {
				_goCardHeroEff.destroy ();
				_goCardHeroEff = null;
			}
		}
		// 奖励卡片设置不可见
		_lbCardNum.text = (_listBoxRewards.Count - 1).ToString ();
		_goCardNum.SetActive (true);
		ShowCardInfo (false);
		// The card restarts at scale 0, low at y -290 with no rotation and showing its back,
		// before the tweens begin.
		_goCard.transform.localScale = new Vector3 (0f, 0f, 0f);
		_goCard.transform.localPosition = new Vector3 (0f, -290f, 0f);
		_goCard.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
		_goCard.SetActive (true);

		// The three tweens overlap. The card grows over 0.45 s and rises to y 230 over 0.4 s,
		// while the quarter turn starts at 0.35 s and lasts 0.25 s, ending edge-on at about 0.6 s.
		Hashtable hs = new Hashtable();
		hs.Clear();
		hs.Add("islocal",true);
		hs.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
		hs.Add("easetype",iTween.EaseType.easeInOutExpo);
		hs.Add("time",0.45f);
		iTween.ScaleTo(_goCard,hs);

		Hashtable hs2 = new Hashtable();
		hs2.Clear();
		hs2.Add("islocal",true);
		hs2.Add("position", new Vector3(0.0f, 230.0f, 0.0f));
		hs2.Add("easetype",iTween.EaseType.easeInOutExpo);
		hs2.Add("time",0.4f);
		iTween.MoveTo(_goCard, hs2);

		Hashtable hs3 = new Hashtable();
		hs3.Clear();
		hs3.Add("islocal",true);
		hs3.Add("delay", 0.35f);
		hs3.Add("rotation", new Vector3(0.0f, 90.0f, 0.0f));
		hs3.Add("easetype",iTween.EaseType.easeInOutExpo);
		// iTween calls RotationEnd by name on this window's GameObject when the quarter turn ends,
		// so the method name must match.
		hs3.Add("oncomplete", "RotationEnd");
		hs3.Add("oncompletetarget", base.gameObject);
		hs3.Add("time",0.25f);
		iTween.RotateTo(_goCard, hs3);
	}

	private void ShowCardInfo(bool show)
	{
		_spCard.spriteName = show ? "base_card_1" : "base_card_0";
		_lbName.gameObject.SetActive (show);
		_lbNum.gameObject.SetActive (show);
		_goObjCell.SetActive (show);
		_goEffect.SetActive (show);
		_goGold.SetActive (show);
		_goPiece.SetActive (show);
	}

	/// <summary>
	/// Runs while the card is edge-on. It switches to the card face, turns the card back to 0
	/// degrees, and fills it from the first reward as a resource icon, a piece icon with a hero
	/// name, or a full hero cell.
	/// </summary>
	void RotationEnd()
	{
		ShowCardInfo (true);
		Hashtable hs3 = new Hashtable();
		hs3.Clear();
		hs3.Add("islocal",true);
		hs3.Add("rotation", new Vector3(0.0f, 0.0f, 0.0f));
		hs3.Add("easetype",iTween.EaseType.easeInOutExpo);
		hs3.Add("time",0.25f);
		iTween.RotateTo(_goCard, hs3);
		
		BoxRewardInfo info = _listBoxRewards [0];
		if (info.type == ERewardType.ITEM_RES) {
			_goObjCell.SetActive (false);
			_goPiece.SetActive (false);
			_goGold.SetActive (true);
			_goGold.GetComponent<UISprite>().spriteName = GameText.Format("common_res_icon_" + info.dictID);
			_lbName.text = GameText.Format ("common_res_name_" + info.dictID);
		} else {
			if (info.type == ERewardType.PIECE) {
				_goObjCell.SetActive (false);
				_goPiece.SetActive (true);
				_goGold.SetActive (false);
				// The name is looked up with dictID minus 200000; for example, 201005 becomes
				// "1005".
				_lbName.text = GameText.Format ("hero_detail_phase_piece_name", HeroData.HeroCell.GetHeroName ((info.dictID-200000).ToString ()));
				
				UISprite iconSprite = _goPiece.transform.Find ("icon").GetComponent<UISprite> ();
				iconSprite.spriteName = UtilTools.GetPieceIcon (info.dictID);
			} else {
				_goObjCell.SetActive (true);
				_goGold.SetActive (false);
				_goPiece.SetActive (false);
				GameObject non_empty = _goObjCell.transform.Find ("non_empty").gameObject;
				non_empty.SetActive(true);
				UILabel lv = _goObjCell.transform.Find ("non_empty/Lv/lv").GetComponent<UILabel> ();
				UILabel fight = _goObjCell.transform.Find ("non_empty/Fight/fight").GetComponent<UILabel> ();
				UISprite profession = _goObjCell.transform.Find("non_empty/type").GetComponent<UISprite>();
				UISprite background = _goObjCell.transform.Find ("non_empty/panel").GetComponent<UISprite> ();
				UISprite iconSprite = _goObjCell.transform.Find ("non_empty/icon").GetComponent<UISprite> ();
				int phase = info.phase;
				// A level-1 hero at the reward's phase, built only to read its stats and config
				// for display.
				HeroData.HeroCell cell = new HeroData.HeroCell (string.Empty,info.dictID, 1, phase);
				if (cell != null) {
					lv.text = string.Format (GameText.GetStr ("dog_level"), cell.Lv.ToString ());
					fight.text = UtilTools.GetShortStringNumber (cell.GetHeroFight()); 
					profession.spriteName = UtilTools.GetPropIconStr (cell.Config.hero_prop);
					int phasetype = UtilTools.GetPhaseType(cell.phase);
					// Phase type 4 is drawn with the type 3 background; other values are used
					// unchanged.
					if (phasetype == 4)
						phasetype = 3;
					background.spriteName = "hero_icon_bg_" + phasetype;
					iconSprite.spriteName = cell.Config.avatar;		
					string textColor = GameText.Format("common_prop_str_color_" + cell.Config.hero_prop, "(" + GameText.GetStr("common_hero_prop_str_" + cell.Config.hero_prop) + ")");
					
					_lbName.text = cell.Config.name + textColor;
					_lbName.gameObject.SetActive(true);
					// The large card effect is added only at or above HeroEffLimit. It is named
					// "heroEff" so that onClickBoxCall can find and remove it before the next
					// card.
					if (UtilTools.GetPhaseType (cell.phase) >= HeroData.HeroCell.HeroEffLimit) {
						effect.EffectObject eff = Singleton<effect.EffectManager>.getInstance ().addEffect (_goCard.transform, "Effects/Prefab/effect_214.prefab", true, 20, 0.5f, 1f);
						eff.TransformName = "heroEff";
						eff.setLocalScale (new Vector3 (3f, 3f, 3f));
						_goCardHeroEff = eff;
					}
					int parseType = UtilTools.GetPhaseType (cell.phase);
					LogSys.LogWarning (" phase ==" + cell.phase + "    parseType = " + parseType);
					AddPiceEffect (parseType);
				}
			}
		}
		_lbNum.text = "X" + info.num;
		// The reward leaves the list only after it is drawn. The 0.3 s delay outlasts the 0.25 s
		// return rotation before taps are accepted again.
		_listBoxRewards.RemoveAt (0);
		Invoke ("releaseAction", 0.3f);
	}

	private effect.EffectObject _goObjCellEffect;
	private effect.EffectObject _goCardHeroEff;
	void OnDestroy()
	{
		if (_goObjCellEffect != null) {
			_goObjCellEffect.destroy ();
			_goObjCellEffect = null;
		}
		if (_goCardHeroEff != null) {
			_goCardHeroEff.destroy ();
			_goCardHeroEff = null;
		}
	}

	/// <summary>
	/// Replaces the hero cell's effect. Any existing "effect" node and tracked effect are destroyed
	/// first. Phase type 2 then gets one prefab and types above 3 another, while any other type
	/// ends with no effect.
	/// </summary>
	void AddPiceEffect(int parseType)
	{
		Transform tf = _goObjCell.transform.Find ("effect");
		if (tf) {
			NGUITools.Destroy (tf.gameObject);
			if (_goObjCellEffect != null) {
				_goObjCellEffect.destroy ();
				_goObjCellEffect = null;
			}
		}
		string eff = string.Empty;
		if (parseType == 2) {
			eff = "Effects/Prefab/effect_306.prefab";
		} else if (parseType > 3) {
			eff = "Effects/Prefab/effect_307.prefab";
		}
		if (!eff.Equals (string.Empty)) {
			effect.EffectObject goEff = Singleton<effect.EffectManager>.getInstance().addEffect(_goObjCell.transform, eff, true);
			if (goEff != null) {
				goEff.TransformName = "effect";
				_goObjCellEffect = goEff;
			}
		}
	}

	/// <summary>
	/// Resets the window to the closed box. After 0.4 s, showOpenningEffect adds the box effect and
	/// starts the first flip.
	/// </summary>
	public void UpdateWin()
	{
		_goOpened.SetActive (false);
		_goOpenning.SetActive (true);
		Invoke ("showOpenningEffect", 0.4f);
	}

	void showOpenningEffect()
	{
		if (_boxEffect == null) {
			GameObject parent = _goOpenning.transform.Find ("Sprite").gameObject;
			_boxEffect = Singleton<effect.EffectManager>.getInstance().addEffect(parent.transform, getBoxEffect(int.Parse(_controller.BoxID)), true);
			_boxEffect.setLocalScale (new Vector3 (1f, 1f, 1f));
		}
		onClickBoxCall(null);
	}

	/// <summary>
	/// Empties and drops the reward list and destroys the box effect; the card effects are released
	/// separately in OnDestroy.
	/// </summary>
	public void DestoryCallBack()
	{
		_listBoxRewards.Clear ();
		_listBoxRewards = null;
		if (_boxEffect != null) {
			_boxEffect.destroy ();
		}
		_boxEffect = null;
	}
}
