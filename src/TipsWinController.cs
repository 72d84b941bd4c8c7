using UI.Controller;

/// <summary>
/// The message toast: one line of text that fades after a moment.
/// </summary>
public class TipsWinController : ControllerBase
{
    private TipsWinMono _mono;

    public TipsWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP_TOP;
        prefabsPath = new string[] { "UI/Tips/TipsWin.prefab" };
    }

    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<TipsWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        _mono = null;
    }

    /// <summary>
    /// Opens the toast, or reuses the open one, with text.
    /// </summary>
    public void Show(string text)
    {
        UIManager.CreateWin(sName);
        if (_mono != null)
        {
            _mono.Show(text);
        }
    }
}
