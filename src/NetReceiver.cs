using System.Collections.Generic;

/// <summary>
/// 下行协议处理注册
/// One handler per push tag; adding a handler for a tag replaces the previous one. Handlers
/// registered before Init stay.
/// </summary>
public static class NetReceiver
{
    private static readonly object _lock = new object();
    private static Dictionary<int, RpcReqHandler> _handlers = new Dictionary<int, RpcReqHandler>();

    public static void Init()
    {
    }

    /// <summary>
    /// T is the marker class Protocol.s2c.X; returns its tag.
    /// </summary>
    public static int AddHandler<T>(RpcReqHandler handler)
    {
        int tag = Protocol.Instance.Protocol[typeof(T)];
        lock (_lock)
        {
            _handlers[tag] = handler;
        }
        return tag;
    }

    public static void RemoveHandler<T>()
    {
        int tag = Protocol.Instance.Protocol[typeof(T)];
        lock (_lock)
        {
            _handlers.Remove(tag);
        }
    }

    /// <summary>
    /// Null when no handler is registered for the tag.
    /// </summary>
    public static RpcReqHandler GetHandler(int tag)
    {
        RpcReqHandler handler;
        lock (_lock)
        {
            _handlers.TryGetValue(tag, out handler);
        }
        return handler;
    }
}
