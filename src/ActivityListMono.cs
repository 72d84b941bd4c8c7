/*
 * Fills a scrollable grid with one icon for each id in the shared activity list. Clicking an icon
 * opens the seven-day activity for id 3 and shows a not-open message for any other id.
 */
using System;
using UnityEngine;
using LitJson;
using MyExtensionMethod;

public class ActivityListMono : BaseMono
{

	private ActivityListController _ctrl;
	
	private UIScrollView _scrollView;
	
	private UIGridCellMgr _cellMgr;
	
	private GameObject _bg;
	
	protected override void ReplaceAwake ()
	{
		
		_ctrl = UI.Controller.UIManager.GetControler<ActivityListController>();
		
		_scrollView = FindComponent<UIScrollView>("Container/Container/ScrollView");
		
		_cellMgr = FindComponent<UIGridCellMgr>("Container/Container/ScrollView/Grid");
		_cellMgr.onShowItem = OnShowItemHandler;
		
		_bg = FindGameObject ("Container/bg");
		
		UIEventListener.Get(FindGameObject("Container/bg/close")).onClick = _ctrl.ToBack;
		
	}
	
	void Start ()
	{
		
		// Start runs after ReplaceAwake has found the scroll view and grid, so the render queue
		// and the list size can be set here.
		_ctrl.SetScrollViewRenderQueue (_scrollView.gameObject);
		
		UpdateWin ();
	}
	
	void UpdateWin ()
	{
		int length = GameDataMgr.ACTIVITY_DATA.ActivityList.Count;
		
		ResetList(_cellMgr, _scrollView, length);
	}
	
	void OnDestroy ()
	{
		
	}
	
	private void OnShowItemHandler (GameObject cellbox, int index, GameObject cell)
	{
		// This skips cells whose index is past the end of the current activity list.
		if (index >= GameDataMgr.ACTIVITY_DATA.ActivityList.Count)
		{
			return;
		}
		
		Transform tran = cell.transform;
		
		UISprite icon = tran.Find<UISprite> ("icon");
		
		int currId = GameDataMgr.ACTIVITY_DATA.ActivityList[index];
		
		// Sprite names are offset by one from the id, so id 3 uses "bg2". The id is stored on the
		// icon for OnToOpenActivity.
		icon.spriteName = "bg" + (currId- 1);
		
		UIEventListener.Get (icon.gameObject).onClick = OnToOpenActivity;
		
		ComponentData.Get (icon.gameObject).Id = currId;
	}
	
	void OnToOpenActivity (GameObject go)
	{
		int currId = ComponentData.Get (go).Id;
		
		switch (currId)
		{
			case 3:
				_ctrl.ToOpenSevenWin ();
				break;
			default:
				UtilTools.ShowMessage (GameText.GetStr("activity_no_open"), "[24fcff]");
				break;
		}
	}
}
