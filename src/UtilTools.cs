using EventManager;
using UI.Controller;
using UnityEngine;

public static partial class UtilTools
{
    /// <summary>
    /// Shows msg in the toast; a colour given as "[rrggbb]" goes before it.
    /// </summary>
    public static void ShowMessage(string msg, params string[] color)
    {
        UIManager.GetControler<TipsWinController>().Show((color.Length > 0 ? color[0] : "") + msg);
    }

    /// <summary>
    /// Covers the screen while flag waits: the spinner shows after delay seconds and the cover
    /// closes by itself after timeout seconds.
    /// </summary>
    public static void ShowWaitWin(WaitFlag flag = WaitFlag.Unkown, float timeout = 10f, object param = null, float delay = 0f)
    {
        UIManager.GetControler<WaitingController>().Show(flag, timeout, delay);
    }

    public static void HideWaitWin(WaitFlag flag = WaitFlag.Unkown)
    {
        UIManager.GetControler<WaitingController>().Hide(flag);
    }

    /// <summary>
    /// Asks a question (content in colour "rrggbb", aligned as NGUIText.Alignment names it). Sure
    /// calls okCallback, cancel calls cancelCallback; empty button texts keep the defaults.
    /// </summary>
    public static void MessageDialog(string content, string color, string alignment, DelegateType.MessageDialogCallback okCallback,
        DelegateType.MessageDialogCallback cancelCallback = null, bool hideCancel = false, string cancelText = "", string okText = "")
    {
        MessageDialogController ctrl = UIManager.GetControler<MessageDialogController>();
        UIManager.DestroyWin(ctrl.sName);
        ctrl.Content = content;
        ctrl.Color = color;
        ctrl.Alignment = alignment;
        ctrl.OkCallback = okCallback;
        ctrl.CancelCallback = cancelCallback;
        ctrl.HideCancel = hideCancel;
        ctrl.CancelText = cancelText;
        ctrl.OkText = okText;
        UIManager.CreateWin(ctrl.sName);
    }

    /// <summary>
    /// Sets the start-up tip of the boot scene ("Scene/VersionUpdate/tip") and its progress bar
    /// ("Scene/VersionUpdate/progress"), shown only for a progress of 0 or more.
    /// </summary>
    public static void SetServerListTip(string tip, float progress = -1f)
    {
        GameObject root = GameObject.Find("Scene/VersionUpdate");
        if (root == null)
        {
            return;
        }
        Transform label = root.transform.Find("tip");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = tip;
        }
        Transform bar = root.transform.Find("progress");
        if (bar != null)
        {
            bar.gameObject.SetActive(progress >= 0);
            bar.GetComponent<UISlider>().value = progress;
        }
    }
}
