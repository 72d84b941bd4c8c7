/*
 * Drives the loading screen. It fades the background in, then shows the caption, MuMa and effect
 * once the fade ends. Progress is tracked in _currValue and arrives through the controller's
 * SET_LOAD_VALUE event (absolute or additive) or through SetSlider, which steps toward a target
 * over time. When progress reaches 1, the window fades out and "Loading" is destroyed. Completion
 * waits for isInCompleted, so a load that finishes during the fade-in still closes only after the
 * content has been shown.
 */
using MyExtensionMethod;
using EventManager;
using UI.Controller;
using UnityEngine;
using Utils;
public class LoadingMono : MonoBehaviour
{
    public const string FIGHT = "Fight";
    public const string HOME = "home";
    public const string FRIEND = "friend";

    /// <summary>
    /// Step size for animated progress: at most 0.01 is added per 0.1 s tick.
    /// </summary>
    private const float speed = 0.01f;
    private LoadingController _ctrl;//控制器类

    private UISlider _slider;
    private UISprite _icon1;
    private UISprite _icon2;
    private UISprite _tip1;
    private UISprite _tip2;
    private UISprite _realSliderBar;
    private float testLoadingValue = 0;
    private GameObject _container;
    private float actual = 0f;
    private float _currValue;
    private Transform _effect;
    private float alphaStep = 0.2f;
    private LoadingWordMono _wordLb;
    private GameObject _muma;
    private GameObject _bg;
    private bool isInCompleted;
    /// <summary>
    /// Runs when the controller adds this component, so the loading controller must already be
    /// registered. Here it is used to read eType for the caption and to subscribe to progress
    /// events. Content stays hidden until the fade-in completes.
    /// </summary>
    void Awake()
    {
        this._ctrl = UIManager.GetControler<LoadingController>();

        _bg = transform.Find<GameObject>("bg");
        _container = transform.Find<GameObject>("Container");
        _muma = transform.Find<GameObject>("Container/MuMa");
        _slider = transform.Find<UISlider>("Container/slider");
        _icon1 = transform.Find<UISprite>("Container/icon1");
        _icon2 = transform.Find<UISprite>("Container/icon2");
        _tip1 = transform.Find<UISprite>("Container/tip1");
        _tip2 = transform.Find<UISprite>("Container/tip2");
        _wordLb = transform.Find<LoadingWordMono>("Container/loadingWord");
        _effect = transform.Find("Container/Loading");
        _realSliderBar = transform.Find<UISprite>("Container/slider/Sprite");
        _slider.value = 0f;
        actual = 0f;
        ResetIcon();
        LogSys.LogWarning("Loading Awake");

        _ctrl.RegisterUIEvent(UIEventID.SET_LOAD_VALUE, OnSetSliderByEvent);
        SetShow(false);
    }

    void Start()
    {
        isInCompleted = false;
        AlphaIn();
    }

    /// <summary>
    /// Fades the bg widget from 0 to 1 over alphaStep (0.2 s) and schedules OnAlphaInCompleted
    /// after the same delay, so the content appears when the fade ends.
    /// </summary>
    private void AlphaIn()
    {
        _bg.GetComponent<UIWidget>().alpha = 0f;
        TweenAlpha.Begin(_bg, alphaStep, 1f);
        Invoke("OnAlphaInCompleted", alphaStep);

    }

    private void OnAlphaInCompleted()
    {
        SetShow(true);
        UtilTools.SetEffectRenderQueueByUIParent(this.transform, _effect);
        UtilTools.SetModelRenderQueueByUIParent(this.transform, _effect);
        isInCompleted = true;
    }

    /// <summary>
    /// Hides the content, fades the whole window toward alpha 0.3 over 0.2 s, then destroys the
    /// window once that time has passed.
    /// </summary>
    private void AlphaOut()
    {
        SetShow(false);
        TweenAlpha.Begin(gameObject, alphaStep, 0.3f);
        Invoke("OnCompletedHandler", alphaStep);
    }

    private void SetShow(bool isShow)
    {
        _wordLb.gameObject.SetActive(isShow);
        _muma.SetActive(isShow);
        _effect.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// 加载Loading事件
    /// </summary>
    /// <param name="args"></param>
    private void OnSetSliderByEvent(EventMultiArgs args)
    {
        if (args == null)
            return;
        float value = args.GetArg<float>("value");
        bool isSet = args.GetArg<bool>("isSet");
        if (isSet)
        {
            SetSliderByController(value);
        }
        else
        {
            SetSliderByControllerAdd(value);
        }
    }


    public void DestoryCallBack()
    {
        _ctrl.UnRegisterUIEvent(UIEventID.SET_LOAD_VALUE, OnSetSliderByEvent);
    }


    /// <summary>
    /// Controller 控制Slider 不会动画增长
    /// </summary>
    /// <param name="value"></param>
    public void SetSliderByController(float value)
    {
        // Absolute updates never move progress backwards: 0.6 arriving after 0.7 is dropped.
        if (value < _currValue)
            return;

        SetCurrSlider(value);
    }

    /// <summary>
    ///  创建模型后的controller控制Slider 不会动画增长
    /// </summary>
    /// <param name="value"></param>
    public void SetSliderByControllerAdd(float value)
    {
        SetCurrSlider(_currValue + value);
    }

    /// <summary>
    /// 内部控制slider 会动画增长
    /// </summary>
    /// <param name="value"></param>
    public void SetSlider(float value)
    {
        if (value - _currValue > speed)
        {
            actual = value;
            SetCurrSlider(_currValue + speed);
            InvokeRepeating("OnAddSlider", 0.1f, 0.1f);
        } 
        else
        {
            SetCurrSlider(value);
        }
    }

    private void OnAddSlider()
    {
        if ((actual - _currValue) > speed)
        {
            SetCurrSlider(_currValue + speed);
        } 
        else
        {
            CancelInvoke("OnAddSlider");
            // The final snap takes the larger of target and current, so the animation never ends
            // below what it already reached.
            float val = actual > _currValue ? actual : _currValue;
            SetCurrSlider(val);
        }
        
    }

    private void SetCurrSlider(float value)
    {
        _currValue = value;
        // Approximately covers float sums that fall just short of 1, such as ten additions of 0.1.
        // Any value at or above 1 starts completion.
        if (LocalMathf.Approximately(value, 1f) ||value > 1f)
        {
            CheckInCompleted();
        }

    }

    /// <summary>
    /// Re-checks every 0.1 s until the fade-in has finished, then fades out.
    /// </summary>
    private void CheckInCompleted()
    {
        if (isInCompleted)
        {
            AlphaOut();
        } else
        {
            Invoke("CheckInCompleted", 0.1f);
        }
    }

    private void OnCompletedHandler()
    {
        UIManager.DestroyWin("Loading");
    }

    private void ResetIcon()
    {
        // The caption key is built from the enum's integer value: HomeToFight gives
        // loading_text_1.
        _wordLb.SetLabel(GameText.Format("loading_text_" + (int)_ctrl.eType));
    }

    /// <summary>
    /// Maps HOME, FIGHT and FRIEND to icon or tip sprite names. FRIEND shares the home icon, and
    /// any other string keeps load_fight_icon.
    /// </summary>
    private void SetIcon(UISprite uSpr, string iconType, bool isTip = false)
    {
        string spriteName = "load_fight_icon";
        switch (iconType)
        {
            case HOME:
                spriteName = !isTip ? "load_home_icon" : "load_home_tip";
                break;
            case FIGHT:
                spriteName = !isTip ? "load_fight_icon" : "load_fight_tip";
                break;
            case FRIEND:
                spriteName = !isTip ? "load_home_icon" : "load_friend_tip";
                break;
        }
        uSpr.spriteName = spriteName;
    }
}
