using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timer of the UI: an event added with a delay runs once, on the main thread, when that much
/// time has passed. Lives on its own object that survives scene loads; GetInstance is null until
/// Create and after that object is cleared.
/// </summary>
public class TimeLine : MonoBehaviour
{
    private static TimeLine instance;

    private float curTime = 0;
    private List<TimeLineData> events = new List<TimeLineData>();

    public static void Create()
    {
        if (instance != null) return;
        GameObject go = new GameObject("TimeLine");
        go.DontDestroyOnLoad();
        instance = go.AddComponent<TimeLine>();
    }

    public static TimeLine GetInstance()
    {
        // A destroyed instance compares equal to null, and so is given as null.
        return instance != null ? instance : null;
    }

    public void AddTimeEvent(Action<object> callback, float delay)
    {
        events.Add(new TimeLineData() { callback = callback, runTime = curTime + delay });
    }

    /// <summary>
    /// Removes every pending event of this callback.
    /// </summary>
    public void RemoveTimeEvent(Action<object> callback)
    {
        events.RemoveAll(t => t.callback == callback);
    }

    public void Clear()
    {
        events.Clear();
    }

    void Update()
    {
        curTime += Time.deltaTime;
        // Due events are taken out first, so a callback may add or remove events.
        List<TimeLineData> due = events.FindAll(t => t.runTime <= curTime);
        events.RemoveAll(t => t.runTime <= curTime);
        foreach (TimeLineData data in due)
            data.callback(data.param);
    }
}
