using System.Collections.Generic;
using UI.Controller;

/// <summary>
/// The network wait cover. Each waiting request adds its flag; the window closes when the last flag
/// is removed or when the wait times out.
/// </summary>
public class WaitingController : ControllerBase
{
    private readonly List<WaitFlag> _flags = new List<WaitFlag>();
    private WaitingMono _mono;

    public WaitingController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP_TOP;
        prefabsPath = new string[] { "UI/Waiting/Waiting.prefab" };
    }

    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<WaitingMono>();
    }

    protected override void UIDestroyCallback()
    {
        _mono = null;
        _flags.Clear();
    }

    /// <summary>
    /// Opens the cover for flag; its spinner shows after delay seconds and it closes after timeout
    /// seconds.
    /// </summary>
    public void Show(WaitFlag flag, float timeout, float delay)
    {
        if (!_flags.Contains(flag))
        {
            _flags.Add(flag);
        }
        UIManager.CreateWin(sName);
        if (_mono != null)
        {
            _mono.Wait(timeout, delay);
        }
    }

    public void Hide(WaitFlag flag)
    {
        _flags.Remove(flag);
        if (_flags.Count == 0)
        {
            UIManager.DestroyWin(sName);
        }
    }
}
