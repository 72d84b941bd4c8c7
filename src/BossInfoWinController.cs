/*
 * Sets up the boss info window under the given name at a high UI level with one prefab, attaches a
 * BossInfoWinMono once the window object exists, and on destroy stops its timer and drops it;
 * bossId, gold and reTime are public fields that the Mono reads when it starts.
 */
using UI.Controller;

public class BossInfoWinController : ControllerBase 
{
	private BossInfoWinMono monoComponent;
	public int bossId;
	public ulong gold;
	public int reTime;
	
	public BossInfoWinController(string uiName)
	{
		this.sName = uiName;
		this.ELevel = UILevel.HIGHT;
		this.prefabsPath = new string[] { "UI/MainWin/BossInfoWin.prefab" };
	}
	
	private void  OnUpdateWin()
	{
		if(this.monoComponent != null)
		{
			this.monoComponent.UpdateWin();
		}

	}
	protected override void UICreateCallback()
	{
		this.monoComponent = this.winObject.AddComponent<BossInfoWinMono>();
	}

	protected override void UIDestroyCallback()
	{
		if(this.monoComponent != null)
		{
			this.monoComponent.DestoryCallBack();
			this.monoComponent = null;
		}
	}
	
	private void  OnDestroy()
	{
		
	}
	
	public void GoBack()
	{
		UIManager.DestroyWin(this.sName);
	}

}
