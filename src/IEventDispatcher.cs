/*
 * Contract for events keyed by name: handlers are registered and removed per event name, and a
 * dispatch can carry arguments and a response callback.
 */
using System;

/// <summary>
/// 按名字派发事件的接口（lua侧使用）
/// </summary>
public interface IEventDispatcher
{
    void DispatchEvent(string eventName);

    void DispatchEvent(string eventName, Action<object> response, params object[] args);

    void RegistEvent(string eventName, EventDispatcherDelegate handler);

    bool RemoveEvent(string eventName, EventDispatcherDelegate handler);
}
