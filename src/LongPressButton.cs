/*
 * Turns a press into one click callback plus repeated hold callbacks. The OnPress message sets
 * isOnPress, and on a press it resets the hold timer and fires the click signal. Update then adds
 * frame time and fires the hold signal whenever the timer reaches nextTrigger.
 */
using System;
using UnityEngine;

/// <summary>
/// 长按按钮：按下时回调 onClickStartTriggerSignal；按住超过 pressTime 秒后每 interval 秒回调一次
/// onPressStartTirggerSignal，直到松开或 isOnPress 被置为 false。
/// </summary>
public class LongPressButton : MonoBehaviour
{
    public float pressTime = 0.5f;
    public float interval = 0.1f;
    /// <summary>
    /// Public so that other code can set it false to stop the repeats while the finger is still
    /// down.
    /// </summary>
    public bool isOnPress;
    public Action<LongPressButton> onClickStartTriggerSignal;
    public Action<LongPressButton> onPressStartTirggerSignal;

    private float pressedTime;
    private float nextTrigger;

    void OnPress(bool pressed)
    {
        isOnPress = pressed;
        if (!pressed)
            return;
        pressedTime = 0;
        // The first hold trigger waits the full pressTime; after that the triggers are spaced by
        // interval.
        nextTrigger = pressTime;
        if (onClickStartTriggerSignal != null)
            onClickStartTriggerSignal(this);
    }

    void Update()
    {
        if (!isOnPress)
            return;
        pressedTime += Time.deltaTime;
        if (pressedTime < nextTrigger)
            return;
        // Moves the target forward instead of resetting the timer, so with 0.5 and 0.1 the
        // triggers fall at 0.5, 0.6 and 0.7 s. After one long frame, later frames catch up one
        // trigger each.
        nextTrigger += interval;
        if (onPressStartTirggerSignal != null)
            onPressStartTirggerSignal(this);
    }
}
