/*
 * AddTimeEvent queues an EventData, and Update counts it down by unscaled frame time. Update calls
 * onTime on each frame while time is left, then onEnd once when it runs out. Cancelling only
 * clears isActive, and Update drops inactive entries after each pass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一个定时事件：leftTime 秒后调用 onEnd，期间每帧调用 onTime。
/// </summary>
public class EventData
{
    public float leftTime;
    public Action onEnd;
    public Action onTime;
    public bool isActive = true;

    public void Cancel()
    {
        isActive = false;
    }
}

/// <summary>
/// 按真实时间(不受 timeScale 影响，战斗加速时也一样)计时的定时事件。
/// </summary>
public class RealTimeEventManager : UnitySingleton<RealTimeEventManager>
{
    private List<EventData> events = new List<EventData>();

    /// <summary>
    /// A time of 0 or less ends on the next Update without any onTime call.
    /// </summary>
    public EventData AddTimeEvent(float time, Action onEnd, Action onTime = null)
    {
        EventData data = new EventData();
        data.leftTime = time;
        data.onEnd = onEnd;
        data.onTime = onTime;
        events.Add(data);
        return data;
    }

    public void ReleaseTimeEvent(Action onEnd, Action onTime = null)
    {
        foreach (EventData data in events)
        {
            // Delegates compare by target and method, and a null onTime matches any entry with
            // that onEnd.
            if (data.onEnd == onEnd && (onTime == null || data.onTime == onTime))
                data.isActive = false;
        }
    }

    void Update()
    {
        float dt = Time.unscaledDeltaTime;
        // 回调里可能再加事件，所以先取一份
        foreach (EventData data in events.ToArray())
        {
            if (!data.isActive)
                continue;
            data.leftTime -= dt;
            // Example: a time of 0.5 with 0.2 s frames calls onTime with 0.3 and then 0.1 left,
            // and calls onEnd on the third frame.
            if (data.leftTime > 0)
            {
                if (data.onTime != null)
                    data.onTime();
                continue;
            }
            data.leftTime = 0;
            data.isActive = false;
            if (data.onEnd != null)
                data.onEnd();
        }
        events.RemoveAll(e => !e.isActive);
    }
}
