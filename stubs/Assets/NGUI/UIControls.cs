// Stand-in for NGUI's input side: EventDelegate, UIEventListener, UIButton, UIToggle, UIProgressBar,
// UISlider, UIInput. A tap reaches them as NGUI's UICamera sends it: GameObject.SendMessage of
// "OnClick", "OnPress"(bool), "OnDrag"(Vector2), "OnDragEnd" to the tapped object.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();
    Callback mCallback;

    public EventDelegate(Callback call) { mCallback = call; }

    public void Execute() { if (mCallback != null) mCallback(); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray()) del.Execute();
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    /// <summary>Not stock NGUI: while false, taps (OnClick) reach no listener.</summary>
    public static bool CanClick = true;

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    public VoidDelegate onDragEnd;

    void OnClick() { if (CanClick && onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    /// <summary>Not stock NGUI: drops the object's listener with all its handlers.</summary>
    public static void Remove(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) return;
        listener.onClick = null; listener.onPress = null; listener.onDrag = null; listener.onDragEnd = null;
        Destroy(listener);
    }
}

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer { }

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}

/// <summary>A tap flips it; in a radio group (group != 0) it turns the others of its group off and, unless
/// optionCanBeNone, stays on when tapped while on.</summary>
public class UIToggle : UIWidgetContainer
{
    public bool value;
    public int group;
    public bool optionCanBeNone;

    // Part of the prefab in NGUI, the toggle handles a tap before the game's listeners: a listener added
    // before the toggle was first looked up (on a placeholder) moves behind it.
    void Awake()
    {
        foreach (UIEventListener old in GetComponents<UIEventListener>())
        {
            UIEventListener l = gameObject.AddComponent<UIEventListener>();
            l.onClick = old.onClick; l.onPress = old.onPress; l.onDrag = old.onDrag; l.onDragEnd = old.onDragEnd;
            DestroyImmediate(old);
        }
    }

    void OnClick()
    {
        if (!enabled || (value && group != 0 && !optionCanBeNone)) return;
        value = !value;
        if (value && group != 0) foreach (UIToggle t in FindObjectsOfType<UIToggle>()) if (t != this && t.group == group) t.value = false;
    }
}

public class UIProgressBar : UIWidgetContainer
{
    float mValue = 1f;
    public float value { get { return mValue; } set { mValue = value < 0f ? 0f : value > 1f ? 1f : value; } }
}

public class UISlider : UIProgressBar { }

/// <summary>Setting value (as typing does) cuts it to characterLimit, shows it in label (as the selected field
/// does) and runs onChange when it changed; Submit() (the Enter key) runs onSubmit. Where no prefab links a
/// label, it takes the UILabel under its object.</summary>
public class UIInput : MonoBehaviour
{
    public UILabel label;
    public string defaultText = "";
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (label == null) label = GetComponentInChildren<UILabel>();
            if (label != null) label.text = v;
            if (v == mValue) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }

    public void Submit() { EventDelegate.Execute(onSubmit); }
}
