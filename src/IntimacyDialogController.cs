/*
 * Shows a single-message dialog at the top UI level. Open builds the window, then raises
 * INTIMACY_DIALOG with the text under "label", and IntimacyDialogMono copies it into its label.
 * Either button closes the dialog through ToBack.
 */
using Utils;
using UI.Controller;
using UnityEngine;
using LitJson;
using EventManager;

public class IntimacyDialogController : ControllerBase
{
    private IntimacyDialogMono _mono;

    public IntimacyDialogController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP;
        prefabsPath = new[] { "UI/MysticalTree/IntimacyDialog.prefab" };
    }

    private void OnUpdateWin()
    {
        if (_mono != null)
            _mono.UpdateWin();
    }

    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<IntimacyDialogMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (_mono != null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }

    public static void Open(string value)
    {
        var args = new EventMultiArgs();
        args.AddArg("label", value);
        var ctrl = UIManager.GetControler<IntimacyDialogController>();
        if (ctrl != null)
        {
            // The window is created before the event is raised because IntimacyDialogMono
            // registers its handler for this event in Awake.
            UIManager.CreateWin("IntimacyDialog");
            ctrl.CallUIEvent(UIEventID.INTIMACY_DIALOG, args);
        }

    }

    /// <summary>
    /// The GameObject parameter matches the UIEventListener click signature, so the mono can assign
    /// this method directly.
    /// </summary>
    public void ToBack(GameObject go)
    {
        UIManager.DestroyWin(sName);

    }

}
