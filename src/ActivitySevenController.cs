/*
 * Manages the seven-day activity window. Open first requests the activity state from the server,
 * stores it in the shared activity data, and only then creates the window. GetActivityReward sends
 * the claim request. On success it sets the sign flag, and if the window is open it refreshes the
 * window and the main window's activity dot. Each request shows a wait window under its own flag,
 * and the matching handler hides it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using Assets.Scripts.UI.Achievement;
using UI.Controller;

public class ActivitySevenController : ControllerBase
{
	private ActivitySevenMono _mono;
	
	public ActivitySevenController (string uiName)
	{
		sName = uiName;
		ELevel = UILevel.HIGHT;
		prefabsPath = new string[]{
			"UI/Activity/ActivitySevenWin.prefab"
		};
	}
	
	protected override void UICreateCallback ()
	{
		_mono = winObject.AddComponent<ActivitySevenMono>();
	}
	
	protected override void UIDestroyCallback ()
	{
		
	}
	
	public void ToBack(GameObject go)
	{
		UI.Controller.UIManager.DestroyWin (sName);
	}
	
	public static void Open ()
	{
		ActivitySevenController _controller = UIManager.GetControler<ActivitySevenController>();
		
		if (_controller == null)
		{
			return;
		}
		
		_controller.OpenBySeven ();
	}

	public void OpenBySeven ()
	{
		UtilTools.ShowWaitWin(WaitFlag.AcitivtySevenOpen, 10f, null, 0.5f);

		Dictionary<string, string> dic = new Dictionary<string, string>();

		dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

		HttpHelper.GetMgr().SendRequest(dic, "/active/init", OnSevenInit, MaskWindow.UI_MASK_MODE.NO_MASK);

	}
	
	private void OnSevenInit (JsonData value)
	{
		UtilTools.HideWaitWin(WaitFlag.AcitivtySevenOpen);
		
		// The window is created only for a successful response that contains day. lq is optional
		// and defaults to 0.
		if (HttpUtil.IsBackSucc (value) && value["data"].Keys.Contains ("day"))
		{
			
			int isLqNumber = 0;
			
			if (value["data"].Keys.Contains ("lq"))
			{
				isLqNumber = HttpUtil.GetInt (value["data"], "lq");
			}
			
			GameDataMgr.ACTIVITY_DATA.SetInitSeven (value["data"]["day"], isLqNumber);
			
			UIManager.CreateWin (sName);
		}
	}
	
	public void GetActivityReward ()
	{
		UtilTools.ShowWaitWin(WaitFlag.AcitivtySevenGetRewared, 10f, null, 0.5f);

    	Dictionary<string, string> dic = new Dictionary<string, string>();

    	dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);

    	HttpHelper.GetMgr().SendRequest(dic, "/active/open", OnActivtySevenOpenHandler, MaskWindow.UI_MASK_MODE.NO_MASK);
	}
	
	private void OnActivtySevenOpenHandler (JsonData value)
	{
		UtilTools.HideWaitWin(WaitFlag.AcitivtySevenGetRewared);
		
		if (HttpUtil.IsBackSucc (value))
		{
			GameDataMgr.ACTIVITY_DATA.SetActivitySevenSign ();
			
			// The sign flag is set whether or not the window is open. The updates that depend on
			// the window are skipped when it is closed.
			if (this.winObject != null)
			{
				GameDataMgr.ACTIVITY_DATA.SevenDayHaveGetted ();
				_mono.UpdateWin ();
				UpdateMainWinRed ();
			}
		}
	}
	
	private void UpdateMainWinRed ()
	{
		MainWinController controller = UI.Controller.UIManager.GetControler<MainWinController>();
		
		if (controller != null)
		{
			controller.UpdateActivityRed ();
		}
	}
}
