using System;
using System.Collections.Generic;

/// <summary>
/// Event hub of GameMain.evt: listeners keyed by packet or event id, called on the main thread with
/// the packet body or an error code.
/// </summary>
public class EventManager
{
    private Dictionary<long, Action<object>> listeners = new Dictionary<long, Action<object>>();

    public void AddListener(long id, Action<object> listener)
    {
        Action<object> old;
        listeners.TryGetValue(id, out old);
        listeners[id] = old + listener;
    }

    public void RemoveListener(long id, Action<object> listener)
    {
        Action<object> old;
        if (listeners.TryGetValue(id, out old))
        {
            old -= listener;
            if (old == null) listeners.Remove(id);
            else listeners[id] = old;
        }
    }

    public void CallEvent(long id, object param)
    {
        Action<object> listener;
        if (listeners.TryGetValue(id, out listener))
            listener(param);
    }
}
