using UI.Controller;
using UnityEngine;

/// <summary>
/// Shows the text on "Container/Label" for 1.5 s, fades it for 0.5 s, then closes.
/// </summary>
public class TipsWinMono : BaseMono
{
    private UILabel _label;

    protected override void ReplaceAwake()
    {
        _label = FindComponent<UILabel>("Container/Label");
    }

    public void Show(string text)
    {
        CancelInvoke();
        _label.text = text;
        _label.alpha = 1f;
        Invoke("FadeOut", 1.5f);
        Invoke("Close", 2f);
    }

    void FadeOut()
    {
        TweenAlpha.Begin(_label.gameObject, 0.5f, 0f);
    }

    void Close()
    {
        UIManager.DestroyWin(UIName.TIPS);
    }
}
