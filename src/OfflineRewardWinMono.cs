/*
 * Shows the offline reward held by OfflineRewardWinController. On wake it wires the sure and close
 * buttons and fills the labels. Both buttons close through the controller's GoBack, so either one
 * also resumes the guide.
 */
using UnityEngine;
using UI.Controller;
using MyExtensionMethod;


public class OfflineRewardWinMono : BaseMono
{
    const string _container = "Container";

    OfflineRewardWinController _controller;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    void findObject()
    {
        _controller = (OfflineRewardWinController)UI.Controller.UIManager.GetControler(EnumDef.UINames.OfflineRewardWin);

        GameObject closeBtn = FindTransform("Container/content_bg/close_btn").gameObject;
        GameObject sureBtn = FindTransform("Container/content_bg/sure_btn").gameObject;
        UIEventListener.Get(sureBtn).onClick = onClickSure;
        UIEventListener.Get(closeBtn).onClick = onClickClose;
    }

    void contentInfo()
    {
        UILabel coinCountLab = FindTransform("Container/content_bg/img_container/coin_fight_img/coin_bg/coin_count_lab").GetComponent<UILabel>();
        UILabel expCountLab = FindTransform("Container/content_bg/img_container/exp_fight_img/exp_bg/exp_count_lab").GetComponent<UILabel>();
        UILabel explainLab = FindTransform("Container/content_bg/explain_lab").GetComponent<UILabel>();

        coinCountLab.text = UtilTools.GetShortStringNumber(_controller.Gold);
        expCountLab.text = UtilTools.GetShortStringNumber(_controller.Exp);
        // Formats three arguments into the off_line_prop string: the elapsed time converted from
        // seconds, then the shortened gold and exp, which are the same two values shown in the
        // count labels.
        explainLab.text = string.Format(GameText.GetStr("off_line_prop"), UtilTools.getTimeWithSec(_controller.time), UtilTools.GetShortStringNumber(_controller.Gold), UtilTools.GetShortStringNumber(_controller.Exp));
    }

    void onClickSure(GameObject btn)
    {
        _controller.GoBack();
    }

    void onClickClose(GameObject btn)
    {
        _controller.GoBack();
    }

    public void UpdateWin()
    {
        // Labels are looked up again on each call rather than cached.
        contentInfo();
    }

    public void DestoryCallBack()
    {

    }
}
