using System;
using System.Diagnostics;
using System.Threading;
using Sproto;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    static void RunFrames(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out waiting for the server");
            Engine.Frame();
            Thread.Sleep(5);
        }
    }

    static bool Connect(int port)
    {
        bool? connected = null;
        NetworkManager.Instance.ConnectServer("127.0.0.1", port, ok => connected = ok);
        RunFrames(() => connected != null);
        return connected.Value;
    }

    [Fact]
    public void LoginGetsReplyAndBaseInfoPushOnMainThreadAndReconnectWorks()
    {
        int port = GameServer.GameServerHost.FreePort();
        using (GameServer.GameServerHost.Start(port))
        {
            int mainThread = Thread.CurrentThread.ManagedThreadId;
            NetworkManager.Instance.Init();
            Assert.True(Connect(port));

            SprotoType.c2s.system_login.response login = null;
            int replyThread = -1;
            SprotoType.s2c.system_notify_player_base_info.request handled = null;
            object raised = null;
            EventDispatcherDelegate listener = (eventName, args) => { raised = args[0]; return null; };
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_player_base_info>(
                req => handled = (SprotoType.s2c.system_notify_player_base_info.request)req);
            EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(listener);
            try
            {
                var req = new SprotoType.c2s.system_login.request { account_id = "network-test", version = "0.0.1" };
                NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_login>(req, rsp =>
                {
                    login = (SprotoType.c2s.system_login.response)rsp;
                    replyThread = Thread.CurrentThread.ManagedThreadId;
                });
                RunFrames(() => login != null && raised != null);

                Assert.Equal(1, login.result);
                Assert.False(login.in_battle);
                Assert.Equal(mainThread, replyThread);
                Assert.Same(handled, raised);
                Assert.NotEmpty(handled.base_info.avilable_card);
                Assert.NotNull(handled.base_info.personal_card_set);

                // Kernel's reconnect: disconnect, connect again, and requests are answered again
                NetworkManager.Instance.Disconnect();
                Assert.True(Connect(port));
                SprotoType.c2s.sync_time.response sync = null;
                var syncReq = new SprotoType.c2s.sync_time.request { local_time = 4321 };
                NetworkManager.Instance.SendRpcMsg<Protocol.c2s.sync_time>(syncReq, rsp => sync = (SprotoType.c2s.sync_time.response)rsp);
                RunFrames(() => sync != null);
                Assert.Equal(4321, sync.local_time);
                Assert.InRange(sync.logic_time / 100, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
            }
            finally
            {
                EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(listener);
                NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.system_notify_player_base_info>();
                NetworkManager.Instance.Disconnect();
            }
        }
    }
}
