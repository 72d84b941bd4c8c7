/*
 * Drives the tree window. Awake caches its widgets and up to eight fruit slots, each tagged with
 * its zero-based index through ComponentData, and Start wires the clicks and the level-up event.
 * UpdateWin rebuilds FruitCds from GameDataMgr.TREE_DATA.FruitList and starts a repeating
 * 0.1-second tick that counts each fruit's remaining time down and redraws its slider. Clicking a
 * finished fruit asks the controller to collect it, resets its timer and flies a sprite copy into
 * the box, and the tween's completion adds the fruit. Watering plays a kettle tween chain whose
 * end calls WashCompleted, which zeroes every timer and locks watering until the fruits recorded
 * in haveWashList are collected.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UI.Controller;
using MyExtensionMethod;
using Utils;
using effect;

public class MysticalTreeMono : MonoBehaviour {

	private MysticalTreeController _ctrl;
	private GameObject _box;
	private GameObject _upBtn;
	private GameObject _washBtn;
	private Transform winBox;
	private GameObject _cell;
	/// <summary>
	/// Only cleared here: when it is true, OnMoveComplete restarts the UpdateTreeCd tick.
	/// </summary>
	private bool cdRepeatStop;
	private UILabel _upBtnLb;
	private UILabel _LvLb;			//等级显示
	private CooldownUpdate _washCd;	// 浇水按钮的CD
	private GameObject _closeBtn;	// 关闭按钮
	private UILabel _washCostLb;	//浇水所需的钻石数
	/// <summary>
	/// Captured in Awake before SetUpdateBtnLabel can move the button, so the button can return to
	/// this spot when the upgrade button reappears.
	/// </summary>
	private Vector3 _washBtnLocalPosition;//浇水按钮的初始本地位置

	private Transform _tree;
	private Transform _treeEffect;
	private Transform _kettle;		//水壶
	private Transform _LvLbEffect;	//等级显示特效

	//道果列表
	private List<Transform> itemList = new List<Transform>();

	//道果CD 列表
	private List<FruitCD> FruitCds = new List<FruitCD>();

	//浇水过的位置
	private Dictionary<int,int> washList = new Dictionary<int,int>();

	//当浇水时道果丢失的 pos
	private Dictionary<int,DropFruitData> dropList = new Dictionary<int, DropFruitData>();

	//每个道果CD的展示动画 bool 值
	private Dictionary<int,bool> animators = new Dictionary<int, bool>();

	//保存 浇水过的道果  pos 	//表示道果没有发放到背包中
	private Dictionary<int,int> haveWashList = new Dictionary<int, int>();


	void Awake()
	{
		_ctrl = UIManager.GetControler<MysticalTreeController>();

		winBox = transform.Find("Container");

		// The controller receives the container object for its own use.
		_ctrl.MoveContainer = winBox.gameObject;

		_box    = winBox.Find<GameObject>("box");
		_upBtn  = winBox.Find<GameObject>("upBtn");
		_closeBtn = winBox.Find<GameObject>("ExitBtn");
		_washBtn = winBox.Find<GameObject>("washBtn");
		_washCostLb = winBox.Find<UILabel>("washBtn/cost");
		_washCd = winBox.Find<CooldownUpdate>("washCd");
		_washCd.OnComplete = OnWashCdCompleted;
		_LvLb = winBox.Find<UILabel>("LevelLabel");
		_LvLbEffect = winBox.Find("LevelLabel/effect");
		_tree 	= winBox.Find("tree");
		_kettle	= winBox.Find("kettle");
		_upBtnLb = winBox.Find<UILabel>("upBtn/value");
		// Slots are looked up as item1 to item8. Each slot found starts hidden with its animator
		// off, and its Id is the loop index, which later code uses as the key for itemList,
		// animators and GetFruitCd.
		for(int i = 0; i < 8; ++i)
		{
			Transform tr = winBox.Find("item" + (i + 1));
			if(tr != null)
			{
				itemList.Add(tr);
				//得到此道果的展示动画
				Animator anim = tr.Find<Animator>("actionIcon");
				anim.enabled = false;
				tr.gameObject.SetActive(false);
				animators.Add(i,false);
				//道果的唯一标识
				ComponentData.Get(tr.gameObject).Id = i;
				UIEventListener.Get(tr.gameObject).onClick = OnItemHandler;

			}
		}
		_cell = winBox.Find<GameObject>("cell");

		_washBtnLocalPosition = _washBtn.transform.localPosition;

		
	}

	void Start()
	{
		UtilTools.SetEffectRenderQueueByUIParent(transform,_treeEffect,20);
		UtilTools.SetEffectRenderQueueByUIParent(transform,_LvLbEffect);

		UIEventListener.Get(_box).onClick = OnBoxHanlder;
		UIEventListener.Get(_upBtn).onClick = OnUpTreeHandler;
		UIEventListener.Get(_washBtn).onClick = OnWashTreeHandler;
		UIEventListener.Get(_closeBtn).onClick = _ctrl.ToBack;

		// Paired with RemoveEvent in OnDestroy, so the handler does not outlive this component.
		EventManager.EventSystem.RegisterEvent(EventManager.EventID.TREE_UP_SUCC,UpdateWinByLevelUp);
	}

	void OnDestroy()
	{
		// Stops the repeating tick started by UpdateWin or OnMoveComplete before the object goes
		// away.
		CancelInvoke("UpdateTreeCd");
		EventManager.EventSystem.RemoveEvent(EventManager.EventID.TREE_UP_SUCC,UpdateWinByLevelUp);

	}
	//当灵树升级成功后会调用，从服务器拿到新的采集时间
	private void UpdateWinByLevelUp(EventManager.EventMultiArgs args = null)
	{
		//更新按钮显示
		SetUpdateBtnLabel();

		//更新采集出来的道果
		List<SeverFruitCD> cdTimes = GameDataMgr.TREE_DATA.FruitList;
		// Only adds fruits whose server id is not already in FruitCds, as checked by
		// InFruitCdList, so timers that are already running keep their current values. Negative
		// server times are clamped to 0, which shows the fruit as ready.
		for(int i = 0; i < cdTimes.Count; i++)
		{
			bool isHaveData = InFruitCdList(cdTimes[i].id);
			//不存在，，则创建 添加
			if(isHaveData == false)
			{
				FruitCD fruitData = new FruitCD(cdTimes[i]);

				//为道果添加图
				UISprite cellIcon = itemList[fruitData.pos].Find<UISprite>("actionIcon");
				cellIcon.spriteName = "fruit" + fruitData.Type;

				if(fruitData.time < 0f)
				{
					fruitData.time = 0f;
				}
				itemList[fruitData.pos].gameObject.SetActive(true);

				//设置采集倒计时
				SetFruitTime(itemList[fruitData.pos],fruitData);

				FruitCds.Add(fruitData);
			}
		}
	}


	//===更新界面
	public void UpdateWin()
	{
		SetUpdateBtnLabel();

		// The cost row key is the current WaterCd plus one, so with WaterCd 2 the label shows row
		// 3's watering amount.
		WateringBaseConfigItem wateringBaseItem = 
			Singleton<ConfigDataMgr>.getInstance().WateringBaseConfig.GetDataByKey(GameDataMgr.TREE_DATA.WaterCd + 1);
		_washCostLb.text = "x" + wateringBaseItem.watering;

		InitAllCd();

		// 已经启动带条件的，就直接返回
		if(IsInvoking("UpdateTreeCd"))
		{
			return;
		}
		InvokeRepeating("UpdateTreeCd",0,0.1f);

	}

	//设置浇水的CD值
	public void SetWashCd()
	{
		SetWashBtn(true);
	}

	//——浇水
	private void OnWashTreeHandler(GameObject go)
	{
		// Watering is refused while any fruit from the last watering has not yet been collected.
		if(haveWashList.Count > 0)
		{
			UtilTools.ShowMessage(GameText.GetStr("Intimacy_tree_wash_limit"),new []{"[24fcff]"});
			return;
		}
		if(GameDataMgr.PLAYER_DATA.DiamondEnough((int)GameDataMgr.TREE_DATA.WashCost))
		{
			// Only sends the request; the kettle effects and WashCompleted follow from elsewhere.
			_ctrl.TreeWater();
		}
		else
		{
			UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"),new []{"[24fcff]"});
		}
	}

	//——浇水成功 
	public void WashCompleted()
	{
		// Cleared first, because the loop below re-adds every current slot.
		haveWashList.Clear();
		//刷新浇水所需的钻石数量
		WateringBaseConfigItem wateringBaseItem =
			Singleton<ConfigDataMgr>.getInstance().WateringBaseConfig.GetDataByKey(GameDataMgr.TREE_DATA.WaterCd + 1);
		_washCostLb.text = "x" + wateringBaseItem.watering;

		//进度归零
		for(int i = 0; i < FruitCds.Count; i++)
		{
			FruitCds[i].time = 0;
			SetFruitTime(itemList[FruitCds[i].pos],FruitCds[i]); 
		}

		//重新设置
		for(int i = 0; i < FruitCds.Count; i++)
		{
			haveWashList.Add(FruitCds[i].pos, 1);
		}
		// Every FruitCds slot was just added, so the button stays enabled only when there are no
		// fruits. With three fruits it stays gray until all three are collected.
		if(haveWashList.Count == 0)
		{
			SetWashBtn(true);
		}
		else
		{
			SetWashBtn(false);
		}
	}

	//判断当前浇水过没有
	private bool IsWash(int pos)
	{
		return washList.ContainsKey(pos);
	}

	// ——升级
	private void OnUpTreeHandler(GameObject go)
	{
		UIManager.CreateWin("TreeRiseLvWin");
	}

	//浇水CD 倒计时完成回调
	private void OnWashCdCompleted(GameObject obj)
	{
		obj.SetActive(false);
		SetWashBtn(true);
	}

	/// <summary>
	/// 设置浇水按钮
	/// </summary>
	/// <param name="isShow">If set to <c>true</c> is show.</param>
	private void SetWashBtn(bool isShow)
	{
		// Turning off the UIButton blocks clicks, and the gray tint shows the same state.
		_washBtn.GetComponent<UIButton>().enabled = isShow;
		if(isShow)
		{
			UtilTools.RevertGray(_washBtn, true, true);
		}
		else
		{
			UtilTools.SetGray(_washBtn, true, true);
		}
	}


	//—打开背包
	private void OnBoxHanlder(GameObject go)
	{
		UIManager.CreateWin("TreeBagWin");
	}

	//—— 道果
	private void OnItemHandler(GameObject go)
	{
		// The Id is the slot index from Awake, and GetFruitCd matches it against pos.
		int id = ComponentData.Get(go).Id;
		FruitCD cd = GetFruitCd(id);
		
		// A slot in washList only plays the fly animation and sends no collect request.
		if(cd != null && IsWash(cd.pos))
		{
			StartMove(go,id,cd.Type);
			return;
		}

		//CD时间完毕，开启动画
		if(cd != null && cd.IsCompleted())
		{
			if(dropList.ContainsKey(cd.pos))
			{
				dropList.Remove(cd.pos);
			}

			// Collection is requested with the server id, and then the local timer, slider and
			// animation are reset.
			_ctrl.LoveGetItem(cd.id);
			cd.Reset();
			//设置采集倒计时
			SetFruitTime(go.transform,cd);
			ResetFruitAnimation(go,id);
			StartMove(go,id,cd.Type);

			// Collecting a watered fruit releases the watering lock once the last such fruit is
			// gone.
			if(haveWashList.ContainsKey(cd.pos))
			{
				haveWashList.Remove(cd.pos);
				if(haveWashList.Count == 0)
				{
					SetWashBtn(true);
				}
				else
				{
					SetWashBtn(false);
				}
			}
		}
		else
		{
			LogSys.LogWarning("----->" + id+"  Cd时间还没到");
		}

	}

	private void SetUpdateBtnLabel()
	{
		//更新等级显示
		_LvLb.text = GameText.Format("tree_lv",GameDataMgr.TREE_DATA.TreeLevel);

		// 升级所需的钻石
		uint goldCount = GameDataMgr.TREE_DATA.NextGold;
		_upBtn.SetActive(goldCount > 0);
		//隐藏升级按钮时，让浇水按钮向上移动
		if(goldCount == 0)
		{
			// The two-argument Vector3 keeps x, sets y to 398 and sets z to 0.
			_washBtn.transform.localPosition = new Vector3(_washBtn.transform.localPosition.x,398f);
		}
		else
		{
			_washBtn.transform.localPosition = _washBtnLocalPosition;
		}

		_upBtnLb.text = UtilTools.GetShortStringNumber(goldCount);
		
	}


	//提供给新手引导的取某个道果的信息
	public void StartGetMove(int pos)
	{
		// pos serves both as the GetFruitCd key and as the itemList index. Only the animation
		// runs; nothing is collected.
		FruitCD cd = GetFruitCd(pos);

		if(cd != null)
		{
			Transform tr = itemList[pos];

			StartMove(tr.gameObject,pos,cd.Type);
		}
	}

	//道果移动动画
	private void StartMove(GameObject go,int id,int type)
	{

		// The copy moves to the box in 0.5 s while it shrinks to 0.3 over 0.55 s. Meanwhile the
		// box pulses to 1.2 at 0.3 s, to 0.8 at 0.6 s and back to 1 at 0.9 s.
		UtilTools.ShowLevelLabel(go,"1","[69ff1f]+");
		GameObject obj = NGUITools.AddChild(winBox.gameObject,_cell);
		obj.GetComponent<UISprite>().spriteName = "fruit" + type;
		obj.transform.localPosition = go.transform.localPosition;

		Hashtable tweenCell = new Hashtable();
		tweenCell.Add("time",0.5f);
		tweenCell.Add("islocal",true);
		tweenCell.Add("position",_box.transform.localPosition);
		// iTween finds callbacks by method name on oncompletetarget, so renaming OnMoveComplete,
		// onScaleCompleted or OnBoxMoveStart silently breaks them.
		tweenCell.Add("oncomplete","OnMoveComplete");
		tweenCell.Add("oncompletetarget",gameObject);
		tweenCell.Add("oncompleteparams",id);
		iTween.MoveTo(obj.gameObject,tweenCell);

		Hashtable etweenCell = new Hashtable();
		etweenCell.Add("time",0.55f);
		etweenCell.Add("scale",new Vector3(0.3f,0.3f,0.3f));
		etweenCell.Add("oncomplete","onScaleCompleted");
		etweenCell.Add("oncompletetarget",gameObject);
		// The clone itself is passed so that onScaleCompleted can destroy it.
		etweenCell.Add("oncompleteparams",obj);
		iTween.ScaleTo(obj.gameObject,etweenCell);
		
		Hashtable boxTween1 = new Hashtable();
		boxTween1.Add("time",0.3f);
		boxTween1.Add("delay",0.3f);
		boxTween1.Add("onstart","OnBoxMoveStart");
		boxTween1.Add("onstarttarget",gameObject);
		boxTween1.Add("scale",new Vector3(1.2f,1.2f,1.2f));
		iTween.ScaleTo(_box,boxTween1);
		
		Hashtable boxTween2 = new Hashtable();
		boxTween2.Add("time",0.3f);
		boxTween2.Add("delay",0.6f);
		boxTween2.Add("scale",new Vector3(0.8f,0.8f,0.8f));
		iTween.ScaleTo(_box.gameObject,boxTween2);
		
		Hashtable boxTween3 = new Hashtable();
		boxTween3.Add("time",0.3f);
		boxTween3.Add("delay",0.9f);
		boxTween3.Add("scale",new Vector3(1f,1f,1f));
		iTween.ScaleTo(_box.gameObject,boxTween3);
	}

	//开始展开时，恢复box 的缩放为 1
	private void OnBoxMoveStart()
	{
		// Clears any scale left over from an earlier pulse before the first box tween starts.
		_box.transform.localScale = new Vector3(1f,1f,1f);
	}

	//道果转移动作完成  
	private void OnMoveComplete(int id)
	{
		//这里需要重新open 关闭过的树
		itemList[id].gameObject.SetActive(true);

		FruitCD cd = GetFruitCd(id);
		if(cd != null)
		{
			// Both arguments are the fruit's server id.
			_ctrl.AddOneFruit(cd.id,cd.id);
			

			//如果没浇水，且 掉落时间够了， 则 开始掉落   丢失的投递到道果盒子里
			float delay = 0f;
			if(IsWash(cd.pos) == false)
			{
				if(dropList.ContainsKey(cd.pos))
				{
					delay = 5f;
					dropList.Remove(cd.pos);
				}
			}
			//如果是浇水过的道果  
			else
			{
				// A watered fruit whose timer is under 0.1 triggers a second AddOneFruit call.
				if(cd.time < 0.1f)
				{
					_ctrl.AddOneFruit(cd.id,cd.id);

					if(dropList.ContainsKey(cd.pos))
					{
						delay = 5f;
						dropList.Remove(cd.pos);
					}
				}
				// Leaving washList sends the slot back to normal timer and animation handling in
				// SetFruitTime.
				washList.Remove(cd.pos);
			}
			
			//捡取了道果得 刷新道果空位的 图
			UISprite cellIcon = itemList[id].Find<UISprite>("actionIcon");
			//为道果添加图
			cellIcon.spriteName = "fruit" + cd.Type;

			if(cdRepeatStop)
			{
				cdRepeatStop = false;
				InvokeRepeating("UpdateTreeCd",0f,0.1f);
			}
		}
	}

	//道果缩放完成
	private void onScaleCompleted(GameObject go)
	{
		//清理道果显示
		NGUITools.Destroy(go);
		
	}

	//————设置每个道果的CD
	private void InitAllCd()
	{
		
		List<SeverFruitCD> cdTimes = GameDataMgr.TREE_DATA.FruitList;

		// Rebuilds from scratch, unlike UpdateWinByLevelUp, so every timer takes the server value
		// again.
		FruitCds.Clear();

		for(int i = 0; i < cdTimes.Count; i++)
		{
			FruitCD cd = new FruitCD(cdTimes[i]);
			//为道果添加图
			UISprite cellIcon = itemList[cd.pos].Find<UISprite>("actionIcon");
			cellIcon.spriteName = "fruit" + cd.Type;

			if(cd.time < 0f)
			{
				cd.time = 0f;
			}
			itemList[cd.pos].gameObject.SetActive(true);
			//设置采集倒计时
			SetFruitTime(itemList[cd.pos],cd);
			
			FruitCds.Add(cd);
		}

	}

	//判断道果是否已在CD列表中
	private bool InFruitCdList(int id)
	{
		// Matches on the server id, whereas GetFruitCd matches on the slot position.
		bool isHave = false;
		for(int i = 0; i < FruitCds.Count; i++)
		{
			if(FruitCds[i].id == id)
			{
				return true;
			}
		}
		return isHave;
	}

	private void UpdateTreeCd()
	{
		bool isOver = true;
		// Handles at most the first eight entries. Times at or below 0.1 snap to 0, so a timer
		// never goes negative, for example 0.25 → 0.15 → 0.05 → 0.
		for(int i = 0; i < 8;i++)
		{
			if(i < FruitCds.Count)
			{
				if(FruitCds[i].time >= 0.1f)
				{
					FruitCds[i].time -= 0.1f;
				}
				else
				{
					FruitCds[i].time = 0f;
				}

				SetFruitTime(itemList[FruitCds[i].pos],FruitCds[i]);
			}
		}
	}

	//设置cd时间
	private void SetFruitTime(Transform tr,FruitCD cd)
	{
		Transform slider = tr.Find("slider");

		// For unwatered slots, the slider shows only while time is positive, and the finished
		// animation may start. Watered slots keep their current slider and animation state.
		bool isWash = IsWash(cd.pos);
		if(isWash == false)
		{
			slider.gameObject.SetActive(cd.time > 0);
			//当时间倒计时完成后，则开始一直展示动画
			SetFruitAnimation(tr,cd);
			
		}
		

		if(cd.time > 0)
		{
			int pos = ComponentData.Get(tr.gameObject).Id;
			
			
			IntimacyBaseConfigItem intimaitem = null;
			intimaitem = Singleton<ConfigDataMgr>.getInstance().IntimacyBaseCfg.GetDataByKey(cd.id);

			

			UISprite sprite = slider.Find<UISprite>("Sprite");
			if(intimaitem != null)
			{
				int product = intimaitem.product;
				
				float fillAmount = 0;
				// The fill is the remaining share of the config's product time: 30 s left of 120
				// gives 0.25, so the bar drains toward empty.
				if(product != 0 && cd.time >= 0.00001f)
					fillAmount = cd.time / (float)product;
				else
					fillAmount = 0;
				

				
				sprite.fillAmount = fillAmount;
			}
			
			
			
			UILabel label = slider.Find<UILabel>("Label");
			// Ceil rounds up, so 0.05 s left still shows one second.
			label.text = UtilTools.TimeSecs((int)Mathf.Ceil(cd.time));
		}

	}

	private void SetFruitAnimation(Transform tr,FruitCD cd)
	{
		
		Animator anim = tr.Find<Animator>("actionIcon");
		Transform imgChestJump = tr.Find("actionIcon");
		// The animators flag ensures the looping animation is started only once per completion.
		if(anim != null && animators[cd.pos] == false)
		{
			if(cd.IsCompleted() == true)
			{
				animators[cd.pos] = true;
				if(imgChestJump != null)
				{
					imgChestJump.localPosition = new Vector3(0f,0f,0f);
				}

				
				anim.enabled = true;
			}
		}
	}


	//道果CD 动画重置
	private void ResetFruitAnimation(GameObject go,int pos)
	{
		Animator anim = go.transform.Find<Animator>("actionIcon");
		Transform imgChestJump = go.transform.Find("actionIcon");
		if(anim != null)
		{
			animators[pos] = false;
			// Rebind returns the animator to its default pose, and clearing the flag lets
			// SetFruitAnimation start it again later.
			anim.Rebind();
			anim.enabled = false;
			
			if(imgChestJump != null)
			{
				imgChestJump.localPosition = new Vector3(0f,0f,0f);
			}
		}
	}

	//道果对应的cd事件
	private FruitCD GetFruitCd(int id)
	{
		// A linear search by slot position that returns null when no fruit occupies the slot.
		for(int i = 0; i < FruitCds.Count; i++)
		{
			if(FruitCds[i].pos == id)
			{
				return FruitCds[i];
			}
		}
		return null;
	}


	#region 灵树特效

	//灵树等级提升的动画
	public void PlayerUpLevelEffect()
	{
		float animPlayTime = 0.0017605633f;
		EffectObject effect = Singleton<EffectManager>.getInstance().addEffect(_tree,"Effects/Prefab/effect_221.prefab",false,20,1f,0.1f);

		if(!effect.Equals(null)){
			effect.setLocalScale(Vector3.one);
		}

		_LvLbEffect.gameObject.SetActive(true);

		// Invoked by name, so the callback name must stay in step with this string.
		Invoke("LvEffectOnCompleted",1.1f);
	}

	//等级特效回调
	private void LvEffectOnCompleted()
	{
		_LvLbEffect.gameObject.SetActive(false);
	}

	//播放浇水特效
	public void PlayerWaterEffect()
	{
		
		// The chain runs in order: tilt for 0.3 s, then OnKettleRotateCompleted tilts back for 0.3
		// s, then OnKettleBackCompleted hides the kettle and calls WashCompleted.
		_kettle.gameObject.SetActive(true);
		
		Hashtable rotateTween1 = new Hashtable();
		rotateTween1.Add("rotation",new Vector3(0f,0f,30f));
		rotateTween1.Add("easetype",iTween.EaseType.easeOutBack);
		rotateTween1.Add("time",0.3f);
		rotateTween1.Add("oncomplete","OnKettleRotateCompleted");
		rotateTween1.Add("oncompletetarget",gameObject);
		iTween.RotateTo(_kettle.gameObject,rotateTween1);
		
	}

	//水壶旋转完成
	private void OnKettleRotateCompleted()
	{
		EffectObject effect = Singleton<EffectManager>.getInstance().addEffect(_tree,"Effects/Prefab/effect_222.prefab",false,20,1f,1f);
		
		if(!effect.Equals(null)){
			effect.setLocalScale(Vector3.one);
		}
		
		Hashtable rotateTween2 = new Hashtable();
		rotateTween2.Add("rotation",new Vector3(0f,0f,0f));
		rotateTween2.Add("easetype",iTween.EaseType.easeOutBack);
		rotateTween2.Add("time",0.3f);
		rotateTween2.Add("oncomplete","OnKettleBackCompleted");
		rotateTween2.Add("oncompletetarget",gameObject);
		iTween.RotateTo(_kettle.gameObject,rotateTween2);
		

		// The word effect starts one second after the tilt finishes, independently of the return
		// tween.
		Invoke("OnPlayerWashWordEffect",1f);
	}

	//浇水的文字特效
	private void OnPlayerWashWordEffect()
	{
		
		EffectObject effObj = Singleton<EffectManager>.getInstance().addEffect(_tree,"Effects/Prefab/effect_221.prefab",false,20,1f,1f);

		// Runs once the effect has loaded, when its child Animation can be found.
		effObj._loadComplete = delegate(EffectObject _effObj) {
			Animation anim = effObj.EffectGameObj.transform.Find<Animation>("caizhi/defengshou");

			//当实例化特效为本生后，才播放此动画
			if(anim != null && anim.isPlaying == false)
			{
				anim.Play();
			}
		};
		
		if(!effObj.Equals(null)){
			effObj.setLocalPosition(new Vector3(0,110,0));
			effObj.setLocalScale(new Vector3(-1,-1,1));
		}
	}

	//水壶归位完成
	private void OnKettleBackCompleted()
	{
		_kettle.gameObject.SetActive(false);

		WashCompleted();
	}



	#endregion
}

/// <summary>
/// Used in this file only as the value type of dropList, which checks only the presence of keys.
/// </summary>
public class DropFruitData
{
	public float time;
	public bool isMove;
}
