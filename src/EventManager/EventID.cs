/*
 * Declares the delegate signatures used by the event system and the numeric ids that name each
 * event. Callers pass one of these ids, such as FAMILY_MEMBERLIST_UPDATE in MyPlayer, to
 * EventSystem.CallEvent. The ids are distinct numbers from 1 to 20, with 19 unused, and
 * SDK_LOGIN_SUCCESS set apart at 1000.
 */
using UnityEngine;
using EventManager;

namespace EventManager
{
	public class DelegateType
	{
		#region 【自定义事件回调委托】

		//模块通讯事件回调委托，建议使用
		public delegate void EventCallback(EventMultiArgs args);

		//UI委托
		public delegate void UIEventCallback(EventMultiArgs args);
		
		//服务器端发送的通讯协议回调委托
		public delegate void ProtoCallback(object proto);
		//提示回调委托
		public delegate void MessageDialogCallback();
		//花钱提示回调委托
		public delegate void MessageDialogUseMoneyCallBack();

		//solomgr
		public delegate void OperationVerify ();

		//登陆通过回调委托
		public delegate void LoginCompleteEvent (uint result, byte[] reason);
		
		/// <summary>
		/// Receives the name of the scene involved.
		/// </summary>
		public delegate void ChangeSceneCallback(string strSceneName);
		
		/// <summary>
		/// Receives both the scene name and its Scene.SceneConfig.
		/// </summary>
		public delegate void FadeInBlackCallback(string strSceneName, Scene.SceneConfig config);
		
		/// <summary>
		/// 寻路委托
		/// </summary>
		public delegate void AStarPathCallback();
		
		public delegate void MovePathCallback(float value);
		
		public delegate void CameraAnimationCallback(string pathName);
		#endregion
	}

	public class EventID
	{
		#region 系统事件

		/// <summary>
		/// These ids are static but not readonly, so any code can reassign one at run time.
		/// </summary>
		public static uint SOKECT_CONNECT_RESULT = 1;
		public static uint SERVER_MSG_DLSN_TEN_MUL = 2;
		public static uint SERVER_MSG_MISSING = 3;	//丢某种东西的消息
		#endregion

		public static uint CLICK_SCENE_TARGET = 4;//点击场景上的物件
		public static uint HERO_DETAIL_SHOW_ROLE = 5;//主角详细里面显示主角模型
		public static uint PRESS_SCENE_TARGET = 6;	//按住场景上的物件
		public static uint PRESS_CANCEL_SCENE_TARGET = 7;	//松开场景上的物件
		
		public static uint LOGINWIN_UPDATE = 8;	//登录界面更新进度
		public static uint UPDATE_INTIMACY = 9;	//更新对主角的亲密度
		public static uint PLAY_HERO_ACTION = 10;	//播放主角动作，可附带播放入场
        public static uint TREE_UP_SUCC = 11;		//主城摇钱树升级成功 或摇钱树领取成功

        public static uint UPDATE_FAMILY_ICON = 12;		//家族界面的小图标更新
        public static uint FAMILY_JOB_CHANGE = 13;		//家族职位升降更新
		public static uint MAIN_FUNC_UPDATE = 14;       //每隔1分钟检测下发光
        public static uint BOTTOM_CHANGE = 15;         //刷新bottom
        public static uint PLAYER_NAME_CHANGE = 16;		//玩家改名


		public static uint FAMILY_MEMBERLIST_UPDATE = 17;       //讨论家族信息
		public static uint FAMILY_INFO_UPDATE = 18;       //讨论家族信息


        public static uint HERO_FORMATION_SELECT = 20;	//门客索引改变
		
		/// <summary>
		/// Sits apart from the 1 to 20 range above.
		/// </summary>
		public static uint SDK_LOGIN_SUCCESS = 1000;
	}
}
