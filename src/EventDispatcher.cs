using System;
using System.Collections.Generic;

/// <summary>
/// The object return lets a handler pass a value back to the dispatcher.
/// </summary>
public delegate object EventDispatcherDelegate(string eventName, params object[] args);
public delegate object EventDispatcherDelegate<T>(string eventName, T arg0);
public delegate object EventDispatcherDelegate<T0, T1>(string eventName, T0 arg0, T1 arg1);
public delegate object EventDispatcherDelegate<T0, T1, T2>(string eventName, T0 arg0, T1 arg1, T2 arg2);

/// <summary>
/// 全局事件派发器
/// Events are keyed by name: an int id by its decimal text, a message type by typeof(T).Name. A type
/// name never starts with a digit, so int ids and type names cannot meet in the one table, and
/// DispatchEvent(typeof(T).Name, ...) reaches the listeners of RegistEvent&lt;T&gt;.
/// </summary>
public class EventDispatcher : IEventDispatcher
{
    /// <summary>
    /// One registered handler. Key is the delegate the caller registered (used to remove it), Call
    /// invokes it with the dispatched arguments.
    /// </summary>
    class EventHandlerData
    {
        public Delegate Key;
        public EventDispatcherDelegate Call;
    }

    private static EventDispatcher _instance;

    private Dictionary<string, List<EventHandlerData>> _eventDic =
        new Dictionary<string, List<EventHandlerData>>();

    public static EventDispatcher Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new EventDispatcher();
            }
            return _instance;
        }
    }

    #region 注册
    public void RegistEvent(int eventID, EventDispatcherDelegate handler)
    {
        RegistEvent(GetEventName(eventID), handler);
    }

    public void RegistEvent(string eventName, EventDispatcherDelegate handler)
    {
        AddHandler(eventName, handler, handler);
    }

    public void RegistEvent<T>(EventDispatcherDelegate handler)
    {
        RegistEvent(typeof(T).Name, handler);
    }

    public void RegistEvent<T>(int eventID, EventDispatcherDelegate<T> handler)
    {
        if (handler == null)
        {
            return;
        }
        AddHandler(GetEventName(eventID), handler, (name, args) => handler(name, GetArg<T>(args, 0)));
    }
    #endregion

    #region 移除
    public bool RemoveEvent(int eventID, EventDispatcherDelegate handler)
    {
        return RemoveEvent(GetEventName(eventID), handler);
    }

    public bool RemoveEvent(string eventName, EventDispatcherDelegate handler)
    {
        return RemoveHandler(eventName, handler);
    }

    public bool RemoveEvent<T>(EventDispatcherDelegate handler)
    {
        return RemoveEvent(typeof(T).Name, handler);
    }

    public bool RemoveEvent<T>(int eventID, EventDispatcherDelegate<T> handler)
    {
        return RemoveHandler(GetEventName(eventID), handler);
    }
    #endregion

    #region 派发
    public void DispatchEvent(int eventID)
    {
        DispatchEvent(GetEventName(eventID), null);
    }

    public void DispatchEvent(int eventID, Action<object> response, params object[] args)
    {
        DispatchEvent(GetEventName(eventID), response, args);
    }

    public void DispatchEvent(string eventName)
    {
        DispatchEvent(eventName, null);
    }

    /// <summary>
    /// Calls every handler registered under eventName, in registration order, and hands each return
    /// value to response. Handlers may register or remove handlers while this runs: the ones added
    /// are called from the next dispatch on, the ones removed are not called any more.
    /// </summary>
    public void DispatchEvent(string eventName, Action<object> response, params object[] args)
    {
        List<EventHandlerData> handlers;
        if (string.IsNullOrEmpty(eventName) || !_eventDic.TryGetValue(eventName, out handlers) || handlers.Count == 0)
        {
            return;
        }
        if (args == null)
        {
            args = new object[0];
        }

        EventHandlerData[] snapshot = handlers.ToArray();
        for (int i = 0; i < snapshot.Length; i++)
        {
            if (!handlers.Contains(snapshot[i]))
            {
                continue;
            }
            object result = snapshot[i].Call(eventName, args);
            if (response != null)
            {
                response(result);
            }
        }
    }

    public void DispatchEvent<T>(Action<object> response, params object[] args)
    {
        DispatchEvent(typeof(T).Name, response, args);
    }
    #endregion

    #region 内部
    static string GetEventName(int eventID)
    {
        return eventID.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    static T GetArg<T>(object[] args, int index)
    {
        if (args == null || index >= args.Length || args[index] == null)
        {
            return default(T);
        }
        return (T)args[index];
    }

    void AddHandler(string eventName, Delegate key, EventDispatcherDelegate call)
    {
        if (string.IsNullOrEmpty(eventName) || key == null)
        {
            return;
        }
        List<EventHandlerData> handlers;
        if (!_eventDic.TryGetValue(eventName, out handlers))
        {
            handlers = new List<EventHandlerData>();
            _eventDic.Add(eventName, handlers);
        }
        // A handler registered twice for one event is kept once.
        if (handlers.Exists(h => h.Key.Equals(key)))
        {
            return;
        }
        handlers.Add(new EventHandlerData { Key = key, Call = call });
    }

    bool RemoveHandler(string eventName, Delegate key)
    {
        List<EventHandlerData> handlers;
        if (string.IsNullOrEmpty(eventName) || key == null || !_eventDic.TryGetValue(eventName, out handlers))
        {
            return false;
        }
        for (int i = 0; i < handlers.Count; i++)
        {
            if (handlers[i].Key.Equals(key))
            {
                handlers.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
    #endregion
}
