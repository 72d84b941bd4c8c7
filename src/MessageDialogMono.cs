using System;
using UI.Controller;
using UnityEngine;

/// <summary>
/// Fills the dialog from its controller: "Container/content", the buttons "Container/sure_btn" and
/// "Container/cancel_btn" and their "Label"s. A button text that is empty or "default" keeps the
/// prefab's own.
/// </summary>
public class MessageDialogMono : BaseMono
{
    private MessageDialogController _ctrl;

    protected override void ReplaceAwake()
    {
        _ctrl = UIManager.GetControler<MessageDialogController>();
        UILabel content = FindComponent<UILabel>("Container/content");
        content.text = "[" + _ctrl.Color + "]" + _ctrl.Content + "[-]";
        NGUIText.Alignment alignment;
        if (Enum.TryParse(_ctrl.Alignment, out alignment))
        {
            content.alignment = alignment;
        }
        SetButton("Container/sure_btn", _ctrl.OkText, true);
        SetButton("Container/cancel_btn", _ctrl.CancelText, false);
        FindGameObject("Container/cancel_btn").SetActive(!_ctrl.HideCancel);
    }

    void SetButton(string path, string text, bool sure)
    {
        if (!string.IsNullOrEmpty(text) && text != "default")
        {
            FindComponent<UILabel>(path + "/Label").text = text;
        }
        UIEventListener.Get(FindGameObject(path)).onClick = go => _ctrl.Close(sure);
    }
}
