/*
 * Controller for the guide window. GuideMgr.EnterGuide fills StartDialogKey, GuideID and FuncPath
 * before it creates the window, and UICreateCallback attaches GuideMainWinMono to the window
 * object. That component reads these fields and advances StartDialogKey while the dialog runs. The
 * constructor registers the window name, a top UI level and the prefab.
 */
using System;
using UnityEngine;
using UI.Controller;

/// <summary>
/// 引导界面的控制层
/// </summary>
public class GuideMainWinController : ControllerBase
{
    private GuideMainWinMono monoComponent;

    public int StartDialogKey;
    public int GuideID = 0;
    public String FuncPath;
    public GuideMainWinController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.TOP_HIGHT;
        this.prefabsPath = new string[] { "UI/GuideMgr/GuideMainWin.prefab" };
    }

    private void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    public void StartGuide()
    {
        if (monoComponent != null)
        {
            monoComponent.StartGuide();
        }
    }

    /// <summary>
    /// 重写 做自定义的界面函数
    /// 就是 added on a object
    /// </summary>
    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<GuideMainWinMono>();
    }

    /// <summary>
    /// 界面销毁的回调函数
    /// </summary>
    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            // Cleared so that StartGuide and OnUpdateWin do nothing once the window is gone.
            monoComponent = null;
        }
    }
    private void OnDestroy()
    {
    }

    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(sName);
    }
}
