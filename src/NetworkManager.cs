/*
 * Wraps NetCore, NetSender and NetReceiver behind a lazily created singleton that connects, sends
 * requests and registers handlers for server messages. By default it queues responses onto the
 * main thread through Loom before user handlers run, and it always does so for server messages.
 * Init must run first: it sets up the three components, then starts a background loop that calls
 * NetCore.Dispatch until the quit event clears _enableNetDispatch. The per-frame Update,
 * registered with Loom, triggers a reconnect when heartbeats stop. It also sends a periodic time
 * sync, whose reply sets the offset that LogicTime reads.
 */
using UnityEngine;
using System.Threading;
using Sproto;

/// <summary>
/// 网络相关Manager
/// </summary>
public class NetworkManager : Manager
{
    /// <summary>
    /// Milliseconds the background loop sleeps between NetCore.Dispatch calls.
    /// </summary>
    public const int DISPATCH_SLEEP_STEP = 10;
    /// <summary>
    /// Seconds of Time.time without a heartbeat after which Update asks Kernel to reconnect.
    /// </summary>
    public const int RESET_CLIENT_TIMEOUT = 30;
    /// <summary>
    /// Seconds between sync requests. _syncTimeCD starts at this value, so the first logged-in
    /// frame with a nonzero delta goes over it and syncs at once.
    /// </summary>
    public const int SYNC_TIME_STEP = 120;

    private float _lastHeartBeatTime;
    /// <summary>
    /// Estimated server time at the best sync so far, in the same hundredth-second units as the
    /// local clock it is added to. It is zero until the first reply.
    /// </summary>
    private long _lastSyncTime;
    /// <summary>
    /// Local clock reading (realtimeSinceStartup × 100) taken when _lastSyncTime was recorded.
    /// </summary>
    private long _lastSyncLocalTime;

    public int LogicTime
    {
        // Adds the local hundredths elapsed since the sync to the synced server time, then divides
        // by 100. E.g. synced 500000 at local 1000, now local 1250: (250 + 500000) / 100 = 5002.
        // Before any sync both fields are zero, so this is local seconds since startup.
        get { return (int)((((long)(Time.realtimeSinceStartup * 100) - _lastSyncLocalTime) + _lastSyncTime) / 100); }
    }

    public long LogicTimeHightPes
    {
        // Same sum as LogicTime without the division, keeping hundredth resolution.
        get { return (long)(((long)(Time.realtimeSinceStartup * 100) - _lastSyncLocalTime) + _lastSyncTime); }
    }

    private bool _enableNetDispatch = true;
    /// <summary>
    /// Smallest half round trip accepted so far. Starting at int.MaxValue lets any reply qualify.
    /// </summary>
    private long _lastSyncDely = int.MaxValue;
    private float _syncTimeCD = SYNC_TIME_STEP;
    #region 生命周期
    private static NetworkManager _instance;

    public static NetworkManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NetworkManager();
            }
            return _instance;
        }
    }

    private NetworkManager()
    {
    }

    public override IManager Init()
    {
        NetCore.Init();
        NetSender.Init();
        NetReceiver.Init();
        RegisterNetMsgLooper();

        // When event 10001 fires, OnApplicationQuit stops the background dispatch loop.
        EventDispatcher.Instance.RegistEvent(10001, OnApplicationQuit);

        // Goes through AddRpcHandler, so OnHeartBeat runs on the main thread and the heartbeat is
        // also raised as an event.
        AddRpcHandler<Protocol.s2c.heartbeat>(OnHeartBeat);

        Loom.Instance.RegisterUpdate(Update);
        return base.Init();
    }

    public override void Reset()
    {
        // Clears all sync state so the next login starts fresh: the reset cooldown syncs on the
        // first logged-in frame, and the zero _lastSyncTime accepts the first reply.
        Disconnect();
        _lastSyncTime = 0;
        _lastSyncLocalTime = 0;
        _syncTimeCD = SYNC_TIME_STEP;
        _lastSyncDely = int.MaxValue;

        base.Reset();
    }
    #endregion
    #region 连接
    public void ConnectServer(string host, int port, SocketConnected handler)
    {
        NetCore.Connect(host, port, connected =>
        {
            // Set true whatever connected is, before the caller's handler runs.
            NetCore.enabled = true;
            //注意这个Conneted回掉是在子线程的
            if (handler != null)
            {
                handler(connected);
            }
        });
    }

    public void Disconnect()
    {
        NetCore.Disconnect();
        NetCore.enabled = false;
    }
    #endregion
    #region 发送与回调
    /// <summary>
    /// 向服务器发送请求，服务器回复时通过回调处理
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="rpcReq"></param>
    /// <param name="rpcRspHandler"></param>
    public void SendRpcMsg<T>(SprotoTypeBase rpcReq, RpcRspHandler rpcRspHandler)
    {
        SendRpcMsg<T>(rpcReq, rpcRspHandler, true);
    }


    /// <summary>
    /// 向服务器发送请求，服务器回复时通过回调处理
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="rpcReq"></param>
    /// <param name="rpcRspHandler"></param>
    /// <param name="responseInMainThread">回调是否在主线程</param>
    public void SendRpcMsg<T>(SprotoTypeBase rpcReq, RpcRspHandler rpcRspHandler, bool responseInMainThread)
    {
        DYLogger.LogFormat("[SendRpcMsg] cmd={0}, arg={1}", typeof(T).Name, rpcReq != null ? rpcReq.ToString() : string.Empty);
        // With the flag set, a linking tip keyed by the protocol name is shown, and the wrapped
        // reply logs, calls the handler and hides the tip on the main thread. Otherwise the
        // handler goes straight to NetSender with no tip and runs wherever NetSender calls it.
        if (responseInMainThread)
        {
            UIManager.Instance.ShowNetwordLinkingTip(typeof(T).Name, true);
            NetSender.Send<T>(rpcReq, rpcRsp =>
            {
                Loom.QueueOnMainThread(() =>
                {
                    DYLogger.LogFormat("[SendRpcMsg Response] cmd={0}, arg={1}", typeof(T).Name, rpcRsp != null ? rpcRsp.ToString() : string.Empty);
                    if (rpcRspHandler != null)
                    {
                        // Runs before the tip is hidden; if it throws, HideNetwordLinkingTip is
                        // not reached.
                        rpcRspHandler(rpcRsp);
                    }
                    UIManager.Instance.HideNetwordLinkingTip(typeof(T).Name);
                });

            });
        }
        else
        {
            NetSender.Send<T>(rpcReq, rpcRspHandler);
        }
    }
    #endregion
    #region 响应处理
    /// <summary>
    /// 增加服务器回复，下行协议处理插入
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="handler"></param>
    /// <returns></returns>
    public int AddRpcHandler<T>(RpcReqHandler handler)
    {
        return AddRpcHandler<T>(handler, true);
    }
    /// <summary>
    /// 增加服务器回复，下行协议处理插入
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="handler"></param>
    /// <param name="dispatch">是否派发</param>
    /// <returns></returns>
    public int AddRpcHandler<T>(RpcReqHandler handler, bool dispatch)
    {
        // Each incoming message is queued to the main thread, logged, passed to handler if set,
        // and, when dispatch is true, raised as an event of type T. NetReceiver's return value is
        // passed back unchanged.
        return NetReceiver.AddHandler<T>(rpcReq =>
        {
            Loom.QueueOnMainThread(() =>
            {
                DYLogger.LogFormat("[RecvRpcMsg] cmd={0}, length={1}, arg={2}", typeof(T).Name, rpcReq != null ? rpcReq.GetSize() : 0, rpcReq != null ? rpcReq.ToString() : string.Empty);
                if (handler != null) handler(rpcReq);
                if (dispatch) EventDispatcher.Instance.DispatchEvent<T>(null, rpcReq);
            });

        });
    }

    /// <summary>
    /// 移除服务器回复，下行协议处理插入
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void RemoveRpcHandler<T>()
    {
        NetReceiver.RemoveHandler<T>();
    }

    public bool DispatchS2CRpcEvent(int protocolTag, SprotoTypeBase protocolData)
    {
        // Calls the handler for the tag on the calling thread. Handlers added through
        // AddRpcHandler still queue to the main thread themselves. Returns false when no handler
        // is registered for the tag.
        RpcReqHandler handler = NetReceiver.GetHandler(protocolTag);
        if (handler != null)
        {
            handler(protocolData);
            return true;
        }
        return false;
    }
    #endregion
    void RegisterNetMsgLooper()
    {
        Loom.RunAsync(NetMsgLooper);
    }
    /// <summary>
    /// 协议处理 循环
    /// </summary>
    void NetMsgLooper()
    {
        // Runs on a Loom background thread. The flag is read before each pass, so clearing it ends
        // the loop after at most one more Dispatch and sleep.
        while (_enableNetDispatch)
        {
            NetCore.Dispatch();
            Thread.Sleep(DISPATCH_SLEEP_STEP);
        }
    }

    void SyncTime()
    {
        SprotoType.c2s.sync_time.request req = new SprotoType.c2s.sync_time.request();
        // Local clock in hundredths. The reply echoes it back as local_time, so the round trip can
        // be measured.
        req.local_time = (long)(Time.realtimeSinceStartup * 100);
        SendRpcMsg<Protocol.c2s.sync_time>(req, OnSyncTime);
    }

    void OnSyncTime(SprotoTypeBase rpcReq)
    {
        SprotoType.c2s.sync_time.response res = rpcReq as SprotoType.c2s.sync_time.response;
        long logicTime = res.logic_time;
        long oldLocalTime = res.local_time;
        long curLocalTime = (long)(Time.realtimeSinceStartup * 100);
        // Half the round trip is taken as the one-way delay. E.g. sent at local 1000, reply at
        // 1040 with logic_time 500000: clientTord = 20, syncTime = 500020.
        long clientTord = (curLocalTime - oldLocalTime) / 2;
        long syncTime = logicTime + clientTord;

        // The first reply is always taken. Later ones replace it only if their half round trip is
        // no longer, so the offset comes from the least delayed exchange.
        if (_lastSyncTime <1 || clientTord <= _lastSyncDely)
        {
            _lastSyncDely = clientTord;
            _lastSyncTime = syncTime;
            _lastSyncLocalTime = curLocalTime;
            DYLogger.LogFormat("Time synced, logic time {0}, local time {1}, current local time {2}, current time {3}", logicTime, oldLocalTime, curLocalTime, LogicTime);
        }
    }

    void OnHeartBeat(SprotoTypeBase rpcReq)
    {
        _lastHeartBeatTime = Time.time;
    }

    object OnApplicationQuit(string eventName, params object[] args)
    {
        _enableNetDispatch = false;        
        return null;
    }

    void Update()
    {
        //还未登陆，则不用做检查
        if (!Kernel.Instance.IsPlayerLogined)
        {
            // Kept current before login, so the timeout cannot fire on the first frame after
            // logging in.
            _lastHeartBeatTime = Time.time;
            return;
        }

        //心跳重连
        if (Time.time - _lastHeartBeatTime > RESET_CLIENT_TIMEOUT)
        {
            Kernel.Instance.ReConnect();
        }

        //重连需要生效一段实践
        if (!Kernel.Instance.IsPlayerLogined)
            return;

        // Counts scaled seconds. Past SYNC_TIME_STEP a sync is sent and the counter restarts at
        // zero.
        _syncTimeCD += Time.deltaTime;
        if (_syncTimeCD > SYNC_TIME_STEP)
        {
            _syncTimeCD = 0;
            SyncTime();
        }
    }
}
