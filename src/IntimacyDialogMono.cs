/*
 * Drives the dialog window's view. It caches the label and buttons under Container/bg, routes both
 * buttons to the controller's ToBack, and listens for INTIMACY_DIALOG to set the message. The
 * handler is registered in Awake and removed in OnDestroy.
 */
using UnityEngine;
using UI.Controller;
using EventManager;
using MyExtensionMethod;
using Utils;
public class IntimacyDialogMono : MonoBehaviour
{
    IntimacyDialogController _ctrl;
    UILabel _Label;

    void Awake()
    {
        _ctrl = UIManager.GetControler<IntimacyDialogController>();

        var root = transform.Find("Container/bg");
        var closeBtn = root.Find<GameObject>("closeBtn");
        var sureBtn = root.Find<GameObject>("sureBtn");

        _Label = root.Find<UILabel>("Label");
        // Clears the prefab's text, so nothing stale shows before the message event arrives.
        _Label.text = string.Empty;

        UIEventListener.Get(closeBtn).onClick = _ctrl.ToBack;
        UIEventListener.Get(sureBtn).onClick = _ctrl.ToBack;

        _ctrl.RegisterUIEvent(UIEventID.INTIMACY_DIALOG, OnEventHandler);
    }


    void OnEventHandler (EventMultiArgs args)
    {
        // An event without arguments leaves the label unchanged.
        if (args == null)
            return;

        var label = args.GetArg<string>("label");
        
        _Label.text = label;
    }
    void OnDestroy()
    {
        if (_ctrl != null)
        {
            _ctrl.UnRegisterUIEvent(UIEventID.INTIMACY_DIALOG, OnEventHandler);
        }
    }

    void Update()
    {

    }

    public void UpdateWin()
    {

    }


    public void DestoryCallBack()
    {

    }
}
