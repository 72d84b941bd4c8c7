/*
 * Owns the top-level loading window. The constructor registers the prefab and UI level, and
 * creating the window attaches a LoadingMono to it. Static helpers let any caller open the window
 * or push progress without holding a reference. Progress travels as a SET_LOAD_VALUE UI event
 * carrying "value" and "isSet", which LoadingMono subscribes to in Awake and releases through
 * DestoryCallBack when the window is destroyed.
 */
using UI.Controller;
using UnityEngine;
using EventManager;
using LitJson;

/// <summary>
/// 切换场景的类型
/// </summary>
public enum LoadingType
{
    /// <summary>
    /// 从战斗场景返回家园
    /// </summary>
    FightToHome,
    /// <summary>
    /// 从家园场景进入战斗
    /// </summary>
    HomeToFight,
    /// <summary>
    /// 从家园进入好友
    /// </summary>
    HomeToFriend,
    EnterFight,
    Fix,
}


public class LoadingController : ControllerBase
{
    private LoadingMono _mono;
    public LoadingType eType;
    public LoadingController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP;
        prefabsPath = new string[]{ "UI/Waiting/Loading.prefab" };      
    }

    #region 重载
    protected override void UICreateCallback()
    {
        this._mono = winObject.AddComponent<LoadingMono>();
    }

    protected override void UIDestroyCallback()
    {
        if(this._mono != null)
        {
            this._mono.DestoryCallBack();
            this._mono = null;
        }
    }
    private void OnDestroy()
    {
    }
    #endregion

    //关闭界面
    public void GoBack()
    {
        UIManager.DestroyWin(this.sName);
    }

    /// <summary>
    /// 更新Slider
    /// </summary>
    /// <param name="value"></param>
    private void UpdateSilder(float value)
    {
        // Guards calls made before the window exists, when _mono has not been attached yet.
        if (winObject == null)
            return;
        _mono.SetSliderByController(value);
    }

    /// <summary>
    /// 创建模型后的加载画面
    /// </summary>
    /// <param name="value"></param>
    private void UpdateSiderAdd(float value)
    {
        if (winObject == null)
            return;

        _mono.SetSliderByControllerAdd(value);
    }

    /// <summary>
    /// eType is written before CreateWin because LoadingMono reads it while being set up to build
    /// the caption key. The type is stored only when a loading controller is already registered.
    /// </summary>
    public static void Open(LoadingType type = LoadingType.FightToHome)
    {
        LoadingController controller = UIManager.GetControler<LoadingController>();
        if (controller != null)
        {
            controller.eType = type;
        }
        UIManager.CreateWin("Loading");
    }

    /// <summary>
    /// Pushes absolute progress. isSet=true sends it through SetSliderByController, which drops any
    /// value below the current progress. Does nothing when no loading controller is registered.
    /// </summary>
    public static void SetSlider(float value)
    {
        LoadingController controller = UIManager.GetControler<LoadingController>();
        if (controller != null)
        {
            EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
            args.AddArg("value", value);
            args.AddArg("isSet", true);
            controller.CallUIEvent(UIEventID.SET_LOAD_VALUE, args);
        }
    }

    /// <summary>
    /// Pushes a delta instead (isSet=false): progress 0.4 followed by SetSliderAdd(0.3) gives 0.7.
    /// Reaching 1 starts the close sequence in LoadingMono.
    /// </summary>
    public static void SetSliderAdd(float value)
    {
        LoadingController controller = UIManager.GetControler<LoadingController>();
        if (controller != null)
        {
            EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
            args.AddArg("value", value);
            args.AddArg("isSet", false);
            controller.CallUIEvent(UIEventID.SET_LOAD_VALUE, args);
        }
    }
}
