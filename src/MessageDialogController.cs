using EventManager;
using UI.Controller;

/// <summary>
/// A question with a sure button and, unless hidden, a cancel button; each closes the dialog and
/// then calls its callback.
/// </summary>
public class MessageDialogController : ControllerBase
{
    public string Content;
    public string Color;
    public string Alignment;
    public DelegateType.MessageDialogCallback OkCallback;
    public DelegateType.MessageDialogCallback CancelCallback;
    public bool HideCancel;
    public string CancelText;
    public string OkText;

    public MessageDialogController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP_HIGHT;
        prefabsPath = new string[] { "UI/MessageDialog/MessageDialog.prefab" };
    }

    protected override void UICreateCallback()
    {
        winObject.AddComponent<MessageDialogMono>();
    }

    public void Close(bool sure)
    {
        DelegateType.MessageDialogCallback callback = sure ? OkCallback : CancelCallback;
        UIManager.DestroyWin(sName);
        if (callback != null)
        {
            callback();
        }
    }
}
