/*
 * Shows a level-up popup with the old and new level from RiseLvController, each formatted through
 * the "dog_level" text, and closes when the Container object is clicked. All work happens in
 * findObject during ReplaceAwake. UpdateWin is empty, so level changes made after setup are not
 * redrawn.
 */
using UnityEngine;

public class RiseLvMono : BaseMono
{
    private const string _container = "Container";

    private RiseLvController _controller;

    private UILabel _oldTab;
    private UILabel _newTab;
    private GameObject _bgLayer;

    protected override void ReplaceAwake()
    {
        findObject();
		UpdateWin();
    }

    private void findObject()
    {
        _controller = (RiseLvController)UI.Controller.UIManager.GetControler("HeroRiseLvWin");
        _oldTab = FindComponent<UILabel>("Container/rise_lv_img/before_lv");
        _newTab = FindComponent<UILabel>("Container/rise_lv_img/after_lv");
        _bgLayer = FindGameObject(_container);

        // Both labels use the same template, filled with OldLevel and NewLevel respectively.
        _oldTab.text = string.Format(GameText.GetStr("dog_level"), _controller.OldLevel);
        _newTab.text = string.Format(GameText.GetStr("dog_level"), _controller.NewLevel);

        // The whole Container acts as the close target.
        UIEventListener.Get(_bgLayer).onClick = onClickBackCall;
    }

    private void onClickBackCall(GameObject sender)
    {
        _controller.GoBack();
    }

    public void UpdateWin()
    {
        
    }

    public void DestoryCallBack()
    { }
}
