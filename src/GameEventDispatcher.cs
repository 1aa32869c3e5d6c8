/*
 * A string-keyed event bus: listeners are kept in one list per event name, in a dictionary created
 * on first use, and dispatchEvent calls each listener with a null sender and the event.
 */
using System.Collections.Generic;

public static class GameEventDispatcher
{
    static Dictionary<string, List<GameEventHandler>> s_listeners;

    /// <summary>
    /// An unknown name gets an empty list stored for it, so removing from or dispatching an unseen
    /// event just works on that empty list.
    /// </summary>
    static List<GameEventHandler> getListeners(string eventName)
    {
        if (s_listeners == null)
            s_listeners = new Dictionary<string, List<GameEventHandler>>();
        List<GameEventHandler> list;
        if (!s_listeners.TryGetValue(eventName, out list))
        {
            list = new List<GameEventHandler>();
            s_listeners[eventName] = list;
        }
        return list;
    }

    /// <summary>
    /// Duplicates are not checked, so a handler added twice is called twice and needs two removals.
    /// </summary>
    public static void addListener(string eventName, GameEventHandler handler)
    {
        getListeners(eventName).Add(handler);
    }

    public static void removeListener(string eventName, GameEventHandler handler)
    {
        getListeners(eventName).Remove(handler);
    }

    /// <summary>
    /// Runs over a copy, so listeners may add or remove listeners; one removed meanwhile is not called.
    /// </summary>
    public static void dispatchEvent(string eventName, GameEvent evt)
    {
        List<GameEventHandler> list = getListeners(eventName);
        foreach (GameEventHandler handler in list.ToArray())
        {
            if (list.Contains(handler))
                handler(null, evt);
        }
    }
}
