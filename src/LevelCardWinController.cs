/*
 * Controller for the level card window. It loads the prefab at high UI level and attaches
 * LevelCardWinMono on creation, keeping it public so other windows can refresh it. On destroy it
 * calls the mono's cleanup and drops the reference.
 */
using UnityEngine;

using UI.Controller;


public class LevelCardWinController : ControllerBase
{

    public LevelCardWinMono monoComponent;

    public LevelCardWinController( string uiName )
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        
        prefabsPath = new[] { PrefabLoadStr.WPath + "LevelCard/LevelCardWin.prefab" };
    }
	
	void OnUpdateWin()
	{
		if( monoComponent != null ) 
		{
			monoComponent.UpdateWin();
		}
	}
	
	protected override void UICreateCallback()
	{
		monoComponent = winObject.AddComponent<LevelCardWinMono>();
	}
	
	protected override void UIDestroyCallback()
	{
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
	}
	
	void OnDestroy()
	{
		
	}

    /// <summary>
    /// 关闭自身方法
    /// </summary>
    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
}
