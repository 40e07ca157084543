/*
 * Keeps one multicast delegate per event name. Dispatch calls every listener in the order added,
 * and does nothing for a name with no listener.
 */
using System;
using System.Collections.Generic;

// 事件派发
public class EventDispatcher
{
    private Dictionary<string, Delegate> listeners = new Dictionary<string, Delegate>();

    public void AddEventListener<T>(string eventName, Action<T> listener)
    {
        listeners.TryGetValue(eventName, out Delegate current);
        // Combining with no current delegate returns the listener itself; adding a listener of
        // another type under the same name throws ArgumentException.
        listeners[eventName] = Delegate.Combine(current, listener);
    }

    public void DispatchEvent<T>(string eventName, T value)
    {
        if (listeners.TryGetValue(eventName, out Delegate listener))
        {
            ((Action<T>)listener)(value);
        }
    }
}
