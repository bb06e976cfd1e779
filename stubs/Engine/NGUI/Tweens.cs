// Stand-in for NGUI's tweens (the UI plug-in is not rebuilt here): an enabled tween moves its value from `from` to `to` over
// `duration` seconds of Player frames, then stops and runs onFinished. Play once only.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    /// <summary>Run on real time, so a timeScale of 0 does not stop the tween.</summary>
    public bool ignoreTimeScale = true;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private bool mStarted;
    private float mFactor;
    private float mDirection = 1f;

    /// <summary>A tween is added with both ends at the object's current value (as the editor sets them), so adding one moves nothing.</summary>
    protected virtual void Awake()
    {
        SetEndsToCurrentValue();
    }

    protected abstract void SetEndsToCurrentValue();

    /// <summary>Puts the value at the given point between from (0) and to (1).</summary>
    protected abstract void OnUpdate(float factor);

    private void Start()
    {
        Update();
    }

    private void Update()
    {
        float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            delta = 0f;
        }
        mFactor += duration > 0f ? mDirection * delta / duration : mDirection;
        if ((mDirection > 0f && mFactor >= 1f) || (mDirection < 0f && mFactor <= 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            OnUpdate(mFactor);
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
        else
        {
            OnUpdate(mFactor);
        }
    }

    public void PlayForward()
    {
        mDirection = 1f;
        enabled = true;
        Update();
    }

    /// <summary>Back to the start of the current direction, with the value set there.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection > 0f ? 0f : 1f;
        OnUpdate(mFactor);
    }

    /// <summary>The object's tween of type T (added when missing), set to play forward from its start over duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.duration = duration;
        comp.enabled = true;
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void SetEndsToCurrentValue() { from = to = value; }

    protected override void OnUpdate(float factor) { value = Vector3.Lerp(from, to, factor); }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        return comp;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void SetEndsToCurrentValue() { from = to = transform.localEulerAngles; }

    protected override void OnUpdate(float factor) { transform.localEulerAngles = Vector3.Lerp(from, to, factor); }
}

/// <summary>Moves the object from one transform's position to another's.</summary>
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void SetEndsToCurrentValue() { }

    protected override void OnUpdate(float factor)
    {
        if (to != null)
            transform.position = from != null ? Vector3.Lerp(from.position, to.position, factor) : to.position;
    }
}

/// <summary>Fades the UIRect (widget or panel) on the object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void SetEndsToCurrentValue()
    {
        UIRect rect = GetComponent<UIRect>();
        from = to = rect != null ? rect.alpha : 1f;
    }

    protected override void OnUpdate(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect != null)
            rect.alpha = Mathf.Lerp(from, to, factor);
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void SetEndsToCurrentValue()
    {
        UIWidget w = GetComponent<UIWidget>();
        from = to = w != null ? w.color : Color.white;
    }

    protected override void OnUpdate(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
            w.color = Color.Lerp(from, to, factor);
    }
}

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    protected override void SetEndsToCurrentValue()
    {
        UIWidget w = GetComponent<UIWidget>();
        from = to = w != null ? w.width : 100;
    }

    protected override void OnUpdate(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
            w.width = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
    }

    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
        comp.from = widget.width;
        comp.to = width;
        return comp;
    }
}
