/*
 * Runs the tree bag window. On creation it requests the bag contents, attaches TreeBagWinMono and
 * hides the main bottom bar. The response replaces TREE_DATA.FruitCounts, which is keyed by item
 * id, raises UPDATE_INTIMACY and refreshes the window, and destruction shows the bar again.
 */
using UnityEngine;
using UI.Controller;
using LitJson;
using EventManager;
using System.Collections.Generic;

public class TreeBagWinController :ControllerBase 
{
	public TreeBagWinController(string uiName)
	{
		sName                   = uiName;
		ELevel            		= UILevel.HIGHT;
		prefabsPath             = new string[] { "UI/MysticalTree/TreeBagWin.prefab" };
	}

	private TreeBagWinMono monoComponent;

	//当数据改变时  一起刷新小窗口
	private void OnUpdateWin()
	{
		if(monoComponent != null)
		{
			monoComponent.UpdateWin();
		}
	}

	#region Create || Destroy

	


	protected override void UICreateCallback() 
	{
		GetTreeFruitCount();

		monoComponent = winObject.AddComponent<TreeBagWinMono>();
		//隐藏主界面资源栏
		UIManager.GetControler<MainBottomWinController>().monoComponent.gameObject.SetActive(false);	
	}

	//请求 爱的灵树背包物品
	public void GetTreeFruitCount()
	{
		Dictionary<string,string> sendDict = new Dictionary<string,string>();
		sendDict.Add("cid",GameDataMgr.PLAYER_DATA.PlayerId);
		HttpHelper.GetMgr().SendRequest(sendDict,"/love/treeitem",OnLoveTreeItem);		
	}

	//——接受 爱的灵树背包物品列表
	private void OnLoveTreeItem(JsonData data)
	{
		// Success means the code field equals the string "0". Any other response leaves the stored
		// counts unchanged.
		if(!IsBackSucc(data)) return;

		GameDataMgr.TREE_DATA.IsLoadBagData = true;

		Dictionary<string,int> fruitCounts = GameDataMgr.TREE_DATA.FruitCounts;
		// Cleared so that the counts are replaced rather than merged.
		fruitCounts.Clear();

		int num;
		// When no item list is present, the counts stay empty but the event still fires.
		if(data["data"]["item"] != null)
		{
			for(int i = 0; i < data["data"]["item"].Count; i++)
			{
				num = TreeData.Int_parse(data["data"]["item"][i]["num"]);
				
				fruitCounts.Add(data["data"]["item"][i]["id"].ToString(),num);
			}
		}

		EventMultiArgs Args = new EventMultiArgs();
		Args.AddArg("bagList",true);

		EventSystem.CallEvent(EventID.UPDATE_INTIMACY, Args, false);
		
		// Skips the refresh if the window has already been closed.
		if(winObject != null)
		{
			monoComponent.UpdateWin();
		}

	}

	private bool IsBackSucc(JsonData data)
	{
		return data["code"].Equals((JsonData)"0");
	}

	protected override void UIDestroyCallback() 
	{
		
		if(monoComponent != null){

			// Destrory MonoBeHaviour.
			monoComponent.DestoryCallBack();
				
			// Nulled so that OnUpdateWin stops reaching the destroyed component.
			monoComponent = null;
		}
    
		//显示主界面资源栏
		UIManager.GetControler<MainBottomWinController>().monoComponent.gameObject.SetActive(true);	
	}

	void OnDestroy() {
	}

	//销毁界面
	public void GoBack()
	{
		UIManager.DestroyWin(sName);
	}
	#endregion
}
