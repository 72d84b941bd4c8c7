/*
 * Shows an achievement window with three tab lists, marking each entry as claimed, unfinished with
 * a progress text, or claimable. Data() turns the controller's JSON into requireList,
 * OfferLevelMap and three claimed-id maps split by config label. AchieveStaticData is built from
 * the first two and supplies the id lists and the unfinished maps. The lists are sorted, one cell
 * is made per id, and OnShowItem fills each cell from config. A claim sends a request, and its
 * callback records the id, rebuilds the static data, recomputes the red dots, re-sorts and redraws
 * the current tab.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.UI.Achievement;
using LitJson;
using Utils;

public class AchievementWinMono : BaseMono
{
	private const string _container = "Container";
	
	private AchievementWinController _controller;
	
	GameObject titleBtn;  //当前的按钮
	
	private GameObject _scrollview;
    private UIGridCellMgr _cellMgr;
	
	/// <summary>
	/// OnShowItem also reads this to pick the claimed and unfinished maps, so it must always
	/// describe the same tab as tempList.
	/// </summary>
	int clickValue = 2;   //当前选中的按钮
	
	//静态数据
	AchieveStaticData staticData;
	
	List<int> requireList = new List<int>();   //Hp 榜单奖励 等级 挖宝次数
	
	//战功静态数据
	ObjectDataConfigItem heroStaticItem;
	
	//红点
	GameObject red1;
	GameObject red2;
	GameObject red3;
	
	bool isCanReceive = false;    //是否可以领奖
	
	/// <summary>
	/// This refers to one of staticData's id lists and is not a copy of it. ScrollviewWithType sets
	/// it, and OnShowItem indexes it by cell index.
	/// </summary>
	List<int> tempList = new List<int>();
	Dictionary<int, int> tempDataMap = new Dictionary<int, int>();
	Dictionary<int, string> tempUnfinish = new Dictionary<int, string>();
	
	/// <summary>
	/// These hold the claimed ids for labels 1, 2 and 3, each stored as both key and value. They
	/// are filled from the server in Data() and again after each successful claim.
	/// </summary>
	Dictionary<int, int> networkData1 = new Dictionary<int, int>();
	Dictionary<int, int> networkData2 = new Dictionary<int, int>();
	Dictionary<int, int> networkData3 = new Dictionary<int, int>();
	
	int staticTempId = 0; //领取时保存静态ID
	
	//排序用
	Dictionary<int, string> tempSortMap = new Dictionary<int, string>();
	/// <summary>
	/// With tempSortMap, this is the context that sortCondition1 reads. sortList points both at one
	/// tab's maps before each Sort and sets them back to null afterwards.
	/// </summary>
	Dictionary<int, int> tempRecvMap = new Dictionary<int, int>();
	
	//等级礼包
	Dictionary<int, int> OfferLevelMap = new Dictionary<int, int> { };
	
	/// <summary>
	/// The data and the first view are built first. UpdateWin then sets the tab toggles so tab 2 is
	/// selected, matching the initial clickValue.
	/// </summary>
	protected override void ReplaceAwake()
    {
		findObject ();
        UpdateWin();
    }
	
	void findObject()
	{
		_controller = (AchievementWinController)UI.Controller.UIManager.GetControler("AchievementWin");
		
		GameObject closeBtn = FindGameObject("Container/content_bg/close_btn");
		UIEventListener.Get(closeBtn).onClick = onClickClose;
		
		red1 = FindGameObject("Container/content_bg/title_bg/btn_1/red_img");
		red2 = FindGameObject("Container/content_bg/title_bg/btn_2/red_img");
		red3 = FindGameObject("Container/content_bg/title_bg/btn_3/red_img");
		
		// This must run before AchieveStaticData is built, because it fills requireList and
		// OfferLevelMap for the constructor and the claimed maps that sorting and the red-dot
		// check read.
		Data();
		
		staticData = new AchieveStaticData(requireList, OfferLevelMap);
		
		// Sorting is done before any cells exist, so the first ScrollviewWithType already shows
		// the ordered lists.
		sortList(4);   //先排序
		
		_scrollview = FindTransform("Container/content_bg/scrollview").gameObject;
        _cellMgr = FindTransform("Container/content_bg/scrollview/grid").GetComponent<UIGridCellMgr>();
        _cellMgr.onShowItem = OnShowItem;
		
		_controller.SetScrollViewRenderQueue(_scrollview);
		
		red();
		
		ScrollviewWithType(clickValue);   //初始化
	}
	
	/// <summary>
	/// An id counts as claimable when it is neither claimed nor in its list's unfinished map. The
	/// first such id in list 1 or list 2 lights that tab's dot and the main window's achievement
	/// dot. If neither list has one, the main window's dot is turned off. Only lists 1 and 2 are
	/// checked here.
	/// </summary>
	void red()
	{
		//计算红点
		setRedShow(4);
		// This is reset so the final block can tell whether either loop found a claimable id.
		isCanReceive = false;   //重置下
		//先判断第一个榜单
		for (int i = 0; i < staticData.getList1.Count; i ++)
		{
			
			int tempid = staticData.getList1[i];
			
			if (networkData1.ContainsKey(tempid) || staticData.unReceiveList1.ContainsKey(tempid))
			{
				continue;
			}
			else
			{
				MainWinController _mainctrl = UI.Controller.UIManager.GetControler<MainWinController>();
				if (_mainctrl != null && _mainctrl.monoComponent != null)
				{
					_mainctrl.monoComponent.achieveRed.gameObject.SetActive ( true );
				}
				
				setRedShow (1);
				
				isCanReceive = true;

				break;
			}
		}
		
		for (int i = 0; i < staticData.getList2.Count; i ++)
		{
			
			int tempid = staticData.getList2[i];
			
			if (networkData2.ContainsKey(tempid) || staticData.unReceiveList2.ContainsKey(tempid))
			{
				continue;
			}
			else
			{
				MainWinController _mainctrl = UI.Controller.UIManager.GetControler<MainWinController>();
				if (_mainctrl != null && _mainctrl.monoComponent != null)
				{
					_mainctrl.monoComponent.achieveRed.gameObject.SetActive ( true );
				}
				
				setRedShow (2);
				
				isCanReceive = true;

				break;
			}
		}

		if (isCanReceive == false)
		{

			MainWinController _mainctrl = UI.Controller.UIManager.GetControler<MainWinController>();
			if (_mainctrl != null && _mainctrl.monoComponent != null)
			{
				_mainctrl.monoComponent.achieveRed.gameObject.SetActive ( false );
			}

		}

	}
	
	/// <summary>
	/// 设定根据某个按钮能否领取
	/// </summary>
	void setRedShow (int value)
	{
		// Values 1 to 3 show one tab's dot, 4 hides all three, and any other value changes
		// nothing.
		switch (value)
		{
			case 1 :
				red1.gameObject.SetActive (true);
				break;
			case 2 :
				red2.gameObject.SetActive (true);
				break;
			case 3 :
				red3.gameObject.SetActive (true);
				break;
			case 4 :
				red1.gameObject.SetActive (false);
				red2.gameObject.SetActive (false);
				red3.gameObject.SetActive (false);
				break;
		}
	}
	
	void initChangeBtn()
	{
		// Each tab button is tagged 1 to 3 for OnClickChangeFunc. The selected button (2) has its
		// collider disabled so it can't be clicked again while it is active.
		for (int i = 1; i <= 3; ++i)
		{
			string btnName = _container + "/content_bg/title_bg/btn_" + i;
			
			GameObject btnObject = FindGameObject(btnName);
			
			ComponentData.Get(btnObject).Tag = i;
			
			UIEventListener.Get(btnObject).onClick = OnClickChangeFunc;
			
			if (i == 2)
			{
				titleBtn = btnObject;   //设置
				
				btnObject.GetComponent<UIToggle>().value = true;
				
				btnObject.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				btnObject.GetComponent<UIToggle>().value = false;
				
				btnObject.GetComponent<BoxCollider>().enabled = true;
			}
			
		}
		
	}
	
	/// <summary>
	/// 点击不同榜单按钮的响应
	/// </summary>
	void OnClickChangeFunc (GameObject btn)
	{
		
		// The clicked button is disabled and the previous one is re-enabled, so the current tab
		// stays unclickable until another tab is chosen.
		btn.GetComponent<UIToggle>().value = true;
		
		btn.GetComponent<BoxCollider>().enabled = false;
		
		if (titleBtn != null)
		{
			titleBtn.GetComponent<UIToggle>().value = false;
			
			titleBtn.GetComponent<BoxCollider>().enabled = true;
		}
		
		titleBtn = btn;   //设定当前选中按钮
		
		int i = ComponentData.Get(titleBtn).Tag;
		
		// clickValue must be set before ScrollviewWithType, because OnShowItem reads it to choose
		// which claimed and unfinished maps to use.
		clickValue = i;
		
		ScrollviewWithType(i);
	}
	
	/// <summary>
	/// 根据不同的按钮显示 不同的子项
	/// </summary>
	public void ScrollviewWithType(int value)
	{
		// Values outside 1 to 3 leave tempList on its previous list. One cell box is created per
		// id, then the scroll position and grid layout are reset before UpdateCells.
		_cellMgr.ClearCells();
		
		if (value == 1)
		{
			tempList = staticData.getList1;
		}
		else if (value == 2)
		{
			tempList = staticData.getList2;
		}
		else if (value == 3)
		{
			tempList = staticData.getList3;
		}
		
		for (int i = 0; i < tempList.Count; ++i)
		{
			UIWidget grid = _cellMgr.NewCellsBox(_cellMgr.Grid.gameObject);
		}
		
		_scrollview.GetComponent<UIScrollView>().ResetPosition();
		
		_cellMgr.Grid.Reposition();
		
		_cellMgr.UpdateCells();
	}
	
	void OnShowItem(GameObject itemBox, int nIndex, GameObject item)
	{
		
		if (clickValue == 1)
		{
			tempDataMap = networkData1;
			tempUnfinish = staticData.getUnReceiveList1;
		}
		else if (clickValue == 2)
		{
			tempDataMap = networkData2;
			tempUnfinish = staticData.getUnReceiveList2;
		}
		else if (clickValue == 3)
		{
			tempDataMap = networkData3;
			tempUnfinish = staticData.getUnReceiveList3;
		}
		
		// nIndex indexes tempList. If the config has no entry for the id, the cell is left as it
		// was.
		int staticId = tempList[nIndex];
		
		AchievementBaseConfigItem achieveBaseItem = Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg.GetDataByKey (staticId);
		
		if (achieveBaseItem == null)
		{
			return;
		}
		
		string name = achieveBaseItem.title;
		
		string abstracts = achieveBaseItem.desc;
		
		item.transform.Find ("name_bg/name_lab").GetComponent<UILabel>().text = name;
		
		item.transform.Find ("dia_count_lab").GetComponent<UILabel>().text = abstracts;
		
		UISprite heroImg = item.transform.Find ("hero_img").GetComponent<UISprite>();
		
		GameObject dogCell = item.transform.Find ("dogcell").gameObject;
		
		GameObject heroPieceImg = item.transform.Find ("hero_piece_img").gameObject;
		
		UILabel scheduleLab = item.transform.Find ("schedule_lab").GetComponent<UILabel>();
		
		scheduleLab.gameObject.SetActive (false); //先隐藏
		
		//奖励显示
		if (achieveBaseItem.pic_dis == 1)
		{
			
			dogCell.SetActive (false);
			
			heroPieceImg.SetActive (false);
			
			heroImg.gameObject.SetActive (true);
			
			heroImg.spriteName = achieveBaseItem.icon;
			
			item.transform.Find ("hero_img/num_txt").GetComponent<UILabel>().text = "X" + UtilTools.GetShortStringNumber((ulong)achieveBaseItem.num);
			
		}
		else if (achieveBaseItem.pic_dis == 2)
		{
			dogCell.SetActive (true);
			
			heroPieceImg.SetActive (false);
			
			heroImg.gameObject.SetActive (false);
			
			UISprite icon = item.transform.Find ("dogcell/non_empty/icon").GetComponent<UISprite>();
			UISprite type = item.transform.Find ("dogcell/non_empty/type").GetComponent<UISprite>();
			UISprite rankSpr = item.transform.Find ("dogcell/non_empty/panel").GetComponent<UISprite>();
			GameObject lightGo = item.transform.Find ("dogcell/non_empty/light").gameObject;
			
			// reward must have at least two comma-separated parts: an object config key, then an
			// integer phase.
			string[] iconStr = achieveBaseItem.reward.Split (',');
			
			int phase = int.Parse (iconStr[1]);
			
			heroStaticItem = Singleton<ConfigDataMgr>.getInstance().ObjectDataCfg.GetDataByKey (iconStr[0]);
			
			if (heroStaticItem != null)
			{
				icon.spriteName = heroStaticItem.avatar;

				type.spriteName = "base_prop_" + heroStaticItem.hero_prop;
				
				lightGo.SetActive (UtilTools.GetPhaseType (phase) == 4);
				// Phase type 4 turns on the light and reuses panel sprite 3. For example, type 4
				// gives "reward_btn_3", while type 2 gives "reward_btn_2".
				if ( UtilTools.GetPhaseType (phase) == 4 )
				{
					rankSpr.spriteName = "reward_btn_" + (UtilTools.GetPhaseType (phase) - 1);
				}
				else
				{
					rankSpr.spriteName = "reward_btn_" + UtilTools.GetPhaseType (phase);
				}
				

			}
			
		}
		else if (achieveBaseItem.pic_dis == 3)
		{
			dogCell.SetActive (false);
			
			heroPieceImg.SetActive (true);
			
			heroImg.gameObject.SetActive (false);
			
			item.transform.Find ("hero_piece_img/num_txt").GetComponent<UILabel>().text = "X" + achieveBaseItem.num;
			
			// In this branch the icon field is parsed as an integer, whereas branch 1 uses it
			// directly as a sprite name.
			item.transform.Find ("hero_piece_img/piece_img").GetComponent<UISprite>().spriteName = UtilTools.GetPieceIcon (int.Parse (achieveBaseItem.icon));
			
		}
		
		//领取
		GameObject receiveBtn = item.transform.Find ("battle_btn").gameObject;
		
		GameObject haveGet = item.transform.Find ("sign_bg").gameObject;
		
		// A claimed id shows the sign. An id in the unfinished map gets a disabled button plus its
		// progress text. Any other id gets an active claim button that carries the id in
		// ComponentData.Value.
		if (tempDataMap.ContainsKey (staticId))
		{
			receiveBtn.SetActive (false);
			haveGet.SetActive (true);
		}
		else
		{
			receiveBtn.SetActive (true);
			
			haveGet.SetActive (false);
			
			UILabel btnLabel = item.transform.Find ("battle_btn/battle_lab").GetComponent<UILabel>();
			
			BoxCollider btnBox = item.transform.Find ("battle_btn").GetComponent<BoxCollider>();
			
			UISprite sprite = item.transform.Find ("battle_btn/battle_img").GetComponent<UISprite>();
			
			if (tempUnfinish.ContainsKey (staticId))
			{
				btnLabel.text = GameText.GetStr ("achievement_no_receive");
				
				sprite.spriteName = "base_item_btn";
				
				btnBox.enabled = false;

				scheduleLab.gameObject.SetActive (true);
				
				scheduleLab.text = tempUnfinish[staticId];
				
			}
			else
			{
				btnLabel.text = GameText.GetStr ("achievement_receive");
				
				sprite.spriteName = "base_btn_bg_0";
				
				btnBox.enabled = true;
				
				GameObject tempRec = item.transform.Find ("battle_btn").gameObject;
				
				// onClickReceive reads this id back from the button.
				ComponentData.Get(tempRec).Value = staticId;
				
				UIEventListener.Get(tempRec).onClick = onClickReceive;
				
			}
		}
		
	}
	
	void onClickReceive (GameObject btn)
	{
		//发送网络请求
		staticTempId = ComponentData.Get(btn).Value;
		
		UtilTools.ShowWaitWin(WaitFlag.Unkown, 10, null, 0.5f);
		
		string value = ComponentData.Get(btn).Value.ToString();

				Dictionary<string, string> dic = new Dictionary<string, string>();

				dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

				dic.Add("id", value);

				// The wait window shown above is hidden in receiveRecCallBack.
				HttpHelper.GetMgr().SendRequest(dic, "/achieve/open", receiveRecCallBack, MaskWindow.UI_MASK_MODE.NO_MASK);

	}
	
	void receiveRecCallBack (JsonData data)
	{
		UtilTools.HideWaitWin(WaitFlag.Unkown);
		
		if (data == null)
		{
			Debug.LogError ("achievement 528 get null json");
			return;
		}
		
		// Only a response whose code equals "0" is handled. Otherwise nothing changes after the
		// wait window closes.
		if (data["code"].Equals("0"))
		{
			AchievementBaseConfigItem achieveBaseItem = Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg.GetDataByKey (staticTempId);
			
			if (achieveBaseItem == null)
			{
				return;
			}
			
			int label = achieveBaseItem.label;
			
			
			// Dictionary.Add requires that the id is not already recorded in that map.
			if (label == 1)
			{
				networkData1.Add (staticTempId, staticTempId);
			}
			else if (label == 2)
			{
				networkData2.Add (staticTempId, staticTempId);
			}
			else if (label == 3)
			{
				networkData3.Add (staticTempId, staticTempId);
			}
			
			// The static data is rebuilt before red() and sortList so the lists and unfinished
			// maps are current. Sorting happens before ScrollviewWithType, so the redrawn tab
			// shows the claimed id moved into the claimed group at the end.
			staticData = new AchieveStaticData(requireList, OfferLevelMap);
			
			red();   //重设红点
			
			sortList (4);
			
			ScrollviewWithType(clickValue);  //刷新显示
			
			//tooltip
			UtilTools.ShowMessage (GameText.GetStr("achievement_recv_tip"), "[24fcff]");
			
		}
		
	}
	
	
	//排序
	void sortList (int value)
	{

		// A value of 4 sorts all three lists, and 1 to 3 sorts one. Each Sort runs while the temp
		// maps point at that list's own maps.
		if (value == 1 || value == 4)
		{

			tempSortMap = staticData.getUnReceiveList1;
			
			tempRecvMap = networkData1;
			
			staticData.getList1.Sort (sortCondition1);
		}
		
		if (value == 2 || value == 4)
		{

			tempSortMap = staticData.getUnReceiveList2;
			
			tempRecvMap = networkData2;
			
			staticData.getList2.Sort (sortCondition1);
		}
		
		if (value == 3 || value == 4)
		{

			tempSortMap = staticData.getUnReceiveList3;
			
			tempRecvMap = networkData3;
			
			staticData.getList3.Sort (sortCondition1);
		}
		
		tempSortMap = null;
		
		tempRecvMap = null;
		
	}
	
	/// <summary>
	/// Ids that are neither claimed nor unfinished come first, then unfinished ids, then claimed
	/// ids, with ascending id inside each group. For example, 7 (claimable), 3 (unfinished) and 5
	/// (claimed) sort as 7, 3, 5.
	/// </summary>
	int sortCondition1 (int staticIdA, int staticIdB)
	{
		if (tempRecvMap.ContainsKey (staticIdA))
		{
			if (tempRecvMap.ContainsKey (staticIdB))
			{
				return staticIdA.CompareTo (staticIdB);
			}
			else
			{
				return 1;
			}
		}
		else
		{
			if (tempRecvMap.ContainsKey (staticIdB))
			{
				return -1;
			}
			else
			{
				if (tempSortMap.ContainsKey (staticIdA))
				{
					if (tempSortMap.ContainsKey (staticIdB))
					{
						return staticIdA.CompareTo (staticIdB);
					}
					else
					{
						return 1;
					}
				}
				else
				{
					if (tempSortMap.ContainsKey (staticIdB))
					{
						return -1;
					}
					else
					{
						return staticIdA.CompareTo (staticIdB);
					}
				}
			}
		}
	}
	
	private void Data()
	{
		
		JsonData achievementData = _controller.achievementData;
		
		// hp is added only when its text is non-empty, and chest whenever it is present, so
		// requireList holds zero to two values in that order.
		if (achievementData.Keys.Contains ("hp"))
		{
			string value = achievementData["hp"].ToString();
			
			if (!value.Equals (string.Empty))
			{
				requireList.Add (int.Parse (achievementData["hp"].ToString()));
			}
		}
		
		if (achievementData.Keys.Contains ("chest"))
		{
			requireList.Add (int.Parse (achievementData["chest"].ToString()));
		}
		
		if (achievementData.Keys.Contains ("level"))
		{
			
			int level = 0;
			
			int id = 0;
			
			for (int i = 0; i < achievementData["level"].Count; i ++)
			{
				level = int.Parse (achievementData["level"][i].ToString());
				
				// Each level value is stored under the key value minus 2000. For example, 2010
				// becomes key 10 with value 2010. A repeated value would make Add throw.
				id = level - 2000;
				
				OfferLevelMap.Add (id, level);
			}
			
		}
		
		if (_controller.achievementData == null || !_controller.achievementData.Keys.Contains ("achieve"))
		{
			return;
		}
		
		JsonData achieveList = _controller.achievementData["achieve"];
		
		// Each listed id goes into the claimed map for its config label, and labels other than 1
		// to 3 are ignored.
		for (int i = 0; i < achieveList.Count; i ++)
		{
			int staticid = int.Parse (achieveList[i]["id"].ToString());
			
			AchievementBaseConfigItem achieveBaseItem = Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg.GetDataByKey (staticid);
			
			int label = achieveBaseItem.label;
			
			if (label == 1)
			{
				networkData1.Add (staticid, staticid);
			}
			else if (label == 2)
			{
				networkData2.Add (staticid, staticid);
			}
			else if (label == 3)
			{
				networkData3.Add (staticid, staticid);
			}
		}
	}
	
	void onClickClose (GameObject btn)
	{
		_controller.GoBack();
	}
	
    public void UpdateWin()
    {
		initChangeBtn();
    }
	
	public void DestoryCallBack()
	{
		
	}
}
