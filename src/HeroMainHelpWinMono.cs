using UnityEngine;
using UI.Controller;

/// <summary>
/// The hero help page: a title and the help text; the close button or a tap on the background
/// closes it.
/// </summary>
public class HeroMainHelpWinMono : BaseMono
{
    private HeroMainHelpWinController _controller;

    protected override void ReplaceAwake()
    {
        _controller = UIManager.GetControler<HeroMainHelpWinController>();
        FindComponent<UILabel>("Container/title").text = GameText.GetStr("hero_help_title");
        FindComponent<UILabel>("Container/desc").text = GameText.GetStr("hero_help_desc");
        UIEventListener.Get(FindGameObject("Container/closeBtn")).onClick = OnCloseCall;
        UIEventListener.Get(FindGameObject("Container/bg")).onClick = OnCloseCall;
    }

    private void OnCloseCall(GameObject sender)
    {
        _controller.GoBack();
    }
}
