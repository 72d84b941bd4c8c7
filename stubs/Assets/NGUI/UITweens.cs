// Stand-in for NGUI's tweens (UITweener, TweenAlpha, SpringPosition, TypewriterEffect): they advance
// in Update with Time.deltaTime of the frame loop and run their finish callbacks.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    float mDelayLeft;

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    protected virtual void Update()
    {
        // Always Time.deltaTime here, so these tweens stop while Time.timeScale is zero; NGUI's
        // UITweener can run on unscaled time through ignoreTimeScale, and it also has play styles
        // and animation curves that this stub lacks.
        float dt = Time.deltaTime;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= dt;
            if (mDelayLeft > 0f) return;
            dt = -mDelayLeft;
        }
        mFactor += duration > 0f ? dt / duration : 1f;
        bool done = mFactor >= 1f;
        if (done) mFactor = 1f;
        OnUpdate(mFactor, done);
        if (!done) return;
        enabled = false;
        EventDelegate.Execute(onFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDelayLeft = comp.delay;
        comp.enabled = true;
        return comp;
    }
}

/// <summary>Fades the UIRect (widget or panel) on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;
    float mValue = 1f;

    public float value
    {
        get { UIRect rect = GetComponent<UIRect>(); return rect != null ? rect.alpha : mValue; }
        set { mValue = value; UIRect rect = GetComponent<UIRect>(); if (rect != null) rect.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from + (to - from) * factor; }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) { comp.OnUpdate(1f, true); comp.enabled = false; }
        return comp;
    }
}

/// <summary>Springs the object's local position to a target, then calls onFinished.</summary>
public class SpringPosition : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;
    public bool ignoreTimeScale;
    public bool updateScrollView;
    public OnFinished onFinished;

    void Update()
    {
        // ignoreTimeScale and updateScrollView are never read in this stub; in NGUI,
        // ignoreTimeScale makes the spring use unscaled time, and updateScrollView refreshes the
        // parent scroll view as the object moves.
        float f = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
        Vector3 pos = Vector3.Lerp(transform.localPosition, target, f);
        if (Vector3.Distance(pos, target) < 0.01f)
        {
            transform.localPosition = target;
            enabled = false;
            if (onFinished != null) onFinished();
            return;
        }
        transform.localPosition = pos;
    }

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPosition sp = go.GetComponent<SpringPosition>();
        if (sp == null) sp = go.AddComponent<SpringPosition>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}

/// <summary>Reveals its UILabel's text charsPerSecond characters a second. The text is taken when the
/// effect is enabled or reset, on the next frame.</summary>
public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;

    UILabel mLabel;
    string mFullText = "";
    float mShown;
    bool mReset = true;
    bool mActive;

    public bool isActive { get { return mActive; } }

    void OnEnable() { mReset = true; mActive = true; }

    void Update()
    {
        if (!mActive) return;
        if (mReset)
        {
            mReset = false;
            mLabel = GetComponent<UILabel>();
            mFullText = mLabel != null ? mLabel.text ?? "" : "";
            mShown = 0f;
        }
        mShown += charsPerSecond * Time.deltaTime;
        if (mShown >= mFullText.Length) { Finish(); return; }
        if (mLabel != null) mLabel.text = mFullText.Substring(0, (int)mShown);
    }

    /// <summary>Shows the whole text at once and ends the effect.</summary>
    public void Finish()
    {
        if (!mActive) return;
        mActive = false;
        if (!mReset && mLabel != null) mLabel.text = mFullText;
    }

    public void ResetToBeginning()
    {
        Finish();
        mReset = true;
        mActive = true;
    }
}
