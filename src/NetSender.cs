using System.Collections.Generic;
using System.Threading;
using Sproto;

/// <summary>
/// 上行协议发送
/// Each request with a callback gets a session; the reply carrying that session is decoded with
/// the response type registered for the request's tag (null when it has none) and given to the
/// callback on the dispatch thread. A request without callback goes out without session.
/// A request the link lost (closed, or not up when it was sent) stays pending under its session
/// and is sent again once the player has logged in again; a log out drops it.
/// </summary>
public static class NetSender
{
    private class PendingRequest
    {
        public int Tag;
        public RpcRspHandler Handler;
        public SprotoType.c2s.package Header;
        public SprotoTypeBase Request;
    }

    private static readonly object _lock = new object();
    private static SortedDictionary<long, PendingRequest> _pending = new SortedDictionary<long, PendingRequest>();
    private static long _lastSession;

    public static void Init()
    {
    }

    /// <summary>
    /// T is the marker class Protocol.c2s.X; req may be null when the message has no request shape.
    /// </summary>
    public static void Send<T>(SprotoTypeBase req, RpcRspHandler rpcRspHandler)
    {
        int tag = Protocol.Instance.Protocol[typeof(T)];
        SprotoType.c2s.package header = new SprotoType.c2s.package();
        header.type = tag;
        if (rpcRspHandler != null)
        {
            long session = Interlocked.Increment(ref _lastSession);
            header.session = session;
            lock (_lock)
            {
                _pending[session] = new PendingRequest { Tag = tag, Handler = rpcRspHandler, Header = header, Request = req };
            }
        }
        NetCore.Send(header, req);
    }

    internal static void OnResponse(long session, byte[] data, int offset)
    {
        PendingRequest request;
        lock (_lock)
        {
            if (!_pending.TryGetValue(session, out request))
            {
                DYLogger.LogWarningFormat("[NetSender] reply for unknown session {0}, dropped", session);
                return;
            }
            _pending.Remove(session);
        }
        request.Handler(Protocol.Instance.Protocol.GenResponse(request.Tag, data, offset));
    }

    /// <summary>
    /// Sends the pending requests again, in the order they were first sent (after a login).
    /// </summary>
    internal static void ResendPending()
    {
        List<PendingRequest> requests;
        lock (_lock)
        {
            requests = new List<PendingRequest>(_pending.Values);
        }
        foreach (PendingRequest request in requests)
        {
            NetCore.Send(request.Header, request.Request);
        }
    }

    internal static void ClearPending()
    {
        lock (_lock)
        {
            _pending.Clear();
        }
    }
}
