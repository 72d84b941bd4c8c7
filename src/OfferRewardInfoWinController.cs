using UI.Controller;

/// <summary>
/// One offer boss, opened from OfferRewardWin, which sets bossId, the gold price (glodCout) and the
/// seconds left on that price (remainTiem) first.
/// </summary>
public class OfferRewardInfoWinController : ControllerBase
{
	private OfferRewardInfoWinMono monoComponent;
	public int bossId;
	public ulong glodCout;
	public int remainTiem;

	public OfferRewardInfoWinController(string uiName)
	{
		this.sName = uiName;
		this.ELevel = UILevel.TOP;
		this.prefabsPath = new string[] { UIPrefabPath.OFFER_REWARD_INFO_WIN };
	}

	protected override void UICreateCallback()
	{
		this.monoComponent = this.winObject.AddComponent<OfferRewardInfoWinMono>();
	}

	protected override void UIDestroyCallback()
	{
		if (this.monoComponent != null)
		{
			this.monoComponent.CancelInvoke();
			this.monoComponent = null;
		}
	}

	public void GoBack()
	{
		UIManager.DestroyWin(this.sName);
	}
}
