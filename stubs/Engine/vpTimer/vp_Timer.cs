// Stand-in for the vp_Timer plug-in (UFPS): timers that call back after a delay in scaled game time, run by the engine
// stand-in's frames. Only the members the game calls.
using System;
using System.Collections.Generic;
using UnityEngine;

public class vp_Timer : MonoBehaviour
{
    // Names one pending call. Binding a handle to a new call cancels the one it held; the handle stays Active while its
    // callback runs and goes inactive once the callback has returned.
    public class Handle
    {
        internal float dueTime;
        internal Action callback;
        internal int id;
        bool active;

        public bool Active { get { return active; } }

        public float DurationLeft { get { return active ? Mathf.Max(0f, dueTime - Time.time) : 0f; } }

        public void Cancel()
        {
            active = false;
            callback = null;
            timers.Remove(this);
        }

        internal void Start(float delay, Action callback)
        {
            Cancel();
            dueTime = Time.time + delay;
            this.callback = callback;
            id = ++lastId;
            active = true;
            timers.Add(this);
        }
    }

    static readonly List<Handle> timers = new List<Handle>();
    static int lastId;
    static vp_Timer instance;

    public static void In(float delay, Action callback, Handle timerHandle = null)
    {
        if (instance == null)
        {
            GameObject go = new GameObject("Timers");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<vp_Timer>();
        }
        (timerHandle ?? new Handle()).Start(delay, callback);
    }

    public static void DestroyAll()
    {
        foreach (Handle h in timers.ToArray())
            h.Cancel();
    }

    void Update()
    {
        foreach (Handle h in timers.ToArray())
        {
            if (!h.Active || Time.time < h.dueTime)
                continue;
            int id = h.id;
            try
            {
                h.callback();
            }
            finally
            {
                if (h.id == id)
                    h.Cancel();
            }
        }
    }

    void OnDestroy()
    {
        if (instance == this)
            DestroyAll();
    }
}

public static class vp_TimeUtility
{
    // Whole hours, minutes and seconds as two digits each (e.g. "01:05:09"), the fractions after them, joined by delimiter.
    public static string TimeToString(float seconds, bool showHours = true, bool showMinutes = true, bool showSeconds = true,
        bool showTenths = false, bool showHundredths = false, bool showMilliseconds = false, char delimiter = ':')
    {
        if (seconds < 0)
            seconds = 0;
        int whole = (int)seconds;
        int ms = (int)((seconds - whole) * 1000);
        List<string> parts = new List<string>();
        if (showHours)
            parts.Add((whole / 3600).ToString("00"));
        if (showMinutes)
            parts.Add((showHours ? whole / 60 % 60 : whole / 60).ToString("00"));
        if (showSeconds)
            parts.Add((showMinutes ? whole % 60 : whole).ToString("00"));
        if (showTenths)
            parts.Add((ms / 100).ToString("0"));
        if (showHundredths)
            parts.Add((ms / 10 % 10).ToString("0"));
        if (showMilliseconds)
            parts.Add((ms % 10).ToString("0"));
        return string.Join(delimiter.ToString(), parts.ToArray());
    }
}
