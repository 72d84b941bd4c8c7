/*
 * Manages the activity list window. When the shared activity list is already loaded, Open creates
 * the window directly. Otherwise it asks the server for the list and creates the window in the
 * response handler. The controller also closes the window and hands off to the seven-day activity.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using Assets.Scripts.UI.Achievement;
using UI.Controller;

public class ActivityListController : ControllerBase
{
	private ActivityListMono _mono;
	
	public ActivityListController (string uiName)
	{
		sName = uiName;
		ELevel = UILevel.HIGHT;
		prefabsPath = new string[]{
			"UI/Activity/ActivityListWin.prefab"
		};
	}
	
	protected override void UICreateCallback ()
	{
		_mono = winObject.AddComponent<ActivityListMono>();
	}
	
	protected override void UIDestroyCallback ()
	{
		
	}
	
	public void ToBack(GameObject go)
	{
		UI.Controller.UIManager.DestroyWin (sName);
	}
	
	public void ToOpenSevenWin ()
	{
		ActivitySevenController.Open ();
	}
	
	public static void Open ()
	{
		// An empty cached list triggers a server fetch. The window then appears only if the
		// response succeeds and contains data.list.
		if (GameDataMgr.ACTIVITY_DATA.ActivityList.Count == 0)
		{
			ActivityListController _controller = UIManager.GetControler<ActivityListController>();
			
			if (_controller == null)
			{
				return;
			}
			
			_controller.OpenBySever ();
		}
		else
		{
			UIManager.CreateWin ("ActivityListWin");
		}
	}
	
	public void OpenBySever ()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();

		dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

		HttpHelper.GetMgr().SendRequest(dic, "/active/lists", OnAcitivytListHandler, MaskWindow.UI_MASK_MODE.NO_MASK);
	}
	
	private void OnAcitivytListHandler (JsonData value)
	{
		if (HttpUtil.IsBackSucc (value) && value["data"].Keys.Contains ("list"))
		{
			GameDataMgr.ACTIVITY_DATA.SetList (value["data"]["list"]);
			UIManager.CreateWin (sName);
		}
	}
}
