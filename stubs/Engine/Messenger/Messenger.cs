// Stand-in for the Advanced C# Messenger plug-in: an event hub keyed by string. The `_1`/`_2` names the game calls are the
// same listeners and broadcasts as the plain one- and two-argument overloads (one table for all).
using System;
using System.Collections.Generic;

public static class Messenger
{
    static readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

    static void Add(string eventType, Delegate handler)
    {
        Delegate d;
        eventTable.TryGetValue(eventType, out d);
        if (d != null && d.GetType() != handler.GetType())
            throw new InvalidOperationException("Messenger: listener for \"" + eventType + "\" has type " + handler.GetType()
                + " but the event already has listeners of type " + d.GetType());
        eventTable[eventType] = Delegate.Combine(d, handler);
    }

    static void Remove(string eventType, Delegate handler)
    {
        Delegate d;
        if (!eventTable.TryGetValue(eventType, out d))
            return;
        d = Delegate.Remove(d, handler);
        if (d == null)
            eventTable.Remove(eventType);
        else
            eventTable[eventType] = d;
    }

    static T Get<T>(string eventType) where T : class
    {
        Delegate d;
        if (!eventTable.TryGetValue(eventType, out d))
            return null;
        T callback = d as T;
        if (callback == null)
            throw new InvalidOperationException("Messenger: broadcast of \"" + eventType + "\" as " + typeof(T)
                + " but its listeners are " + d.GetType());
        return callback;
    }

    public static void AddListener(string eventType, Action handler) { Add(eventType, handler); }
    public static void AddListener<T>(string eventType, Action<T> handler) { Add(eventType, handler); }
    public static void AddListener<T, U>(string eventType, Action<T, U> handler) { Add(eventType, handler); }
    public static void AddListener_1<T>(string eventType, Action<T> handler) { Add(eventType, handler); }

    public static void RemoveListener(string eventType, Action handler) { Remove(eventType, handler); }
    public static void RemoveListener<T>(string eventType, Action<T> handler) { Remove(eventType, handler); }
    public static void RemoveListener<T, U>(string eventType, Action<T, U> handler) { Remove(eventType, handler); }
    public static void RemoveListener_1<T>(string eventType, Action<T> handler) { Remove(eventType, handler); }

    public static void Broadcast(string eventType)
    {
        Action callback = Get<Action>(eventType);
        if (callback != null)
            callback();
    }

    public static void Broadcast<T>(string eventType, T arg1)
    {
        Action<T> callback = Get<Action<T>>(eventType);
        if (callback != null)
            callback(arg1);
    }

    public static void Broadcast_1<T>(string eventType, T arg1)
    {
        Broadcast<T>(eventType, arg1);
    }

    public static void Broadcast_2<T, U>(string eventType, T arg1, U arg2)
    {
        Action<T, U> callback = Get<Action<T, U>>(eventType);
        if (callback != null)
            callback(arg1, arg2);
    }
}
