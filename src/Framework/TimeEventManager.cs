using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Handle of one delayed call made by TimeEventManager.CreateEvent.</summary>
public class TimeEventHandler
{
    internal Action action;
    internal float remain;
}

/// <summary>Delayed calls, counted down in scaled game time on each manager update.</summary>
public class TimeEventManager : Manager<TimeEventManager>, IUpdate
{
    List<TimeEventHandler> events = new List<TimeEventHandler>();

    public float ScaledDeltaTime
    {
        get { return Time.deltaTime; }
    }

    public TimeEventHandler CreateEvent(Action action, int delayMs)
    {
        var handler = new TimeEventHandler { action = action, remain = delayMs / 1000f };
        events.Add(handler);
        return handler;
    }

    public void Delete(TimeEventHandler handler)
    {
        events.Remove(handler);
    }

    public void OnUpdate(float dt)
    {
        // A call may create or delete events, so the list is walked from a copy; an event leaves
        // the list before it runs.
        foreach (var handler in events.ToArray())
        {
            handler.remain -= dt;
            if (handler.remain <= 0 && events.Remove(handler))
                handler.action();
        }
    }
}
