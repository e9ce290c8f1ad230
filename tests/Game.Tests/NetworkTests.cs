using System;
using System.Threading;
using Xunit;

/// <summary>
/// On the session's live connection: replies and pushes reach the main thread, and Kernel's
/// reconnect logs in again on a new connection and sends the requests the old one lost again.
/// </summary>
[Collection("Engine")]
[JobOrder(2)]
public class NetworkTests
{
    static SprotoType.c2s.sync_time.response SyncTime(long localTime, Action<int> onThread)
    {
        SprotoType.c2s.sync_time.response sync = null;
        var req = new SprotoType.c2s.sync_time.request { local_time = localTime };
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.sync_time>(req, rsp =>
        {
            onThread(Thread.CurrentThread.ManagedThreadId);
            sync = (SprotoType.c2s.sync_time.response)rsp;
        });
        GameSession.RunUntil("sync_time reply", () => null != sync, 10);
        return sync;
    }

    [Fact]
    public void ARequestTheLinkLostIsAnsweredAfterTheTokenLoginAndTheOverlayGoes()
    {
        GameSession.Instance.Main();
        SprotoType.c2s.sync_time.response sync = null;
        var req = new SprotoType.c2s.sync_time.request { local_time = 77 };
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.sync_time>(req, rsp => sync = (SprotoType.c2s.sync_time.response)rsp);
        Kernel.Instance.ReConnect();
        GameSession.RunUntil("the reply after the token login", () => null != sync, 10);
        Assert.Equal(77, sync.local_time);
        GameSession.RunUntil("the overlay gone", () => !UIManager.Instance.GlobalCanvas.LoadingTipAnimPanel.IsShowing, 5);
    }

    [Fact]
    public void ReplyAndPushArriveOnTheMainThreadAndReconnectLogsInAgain()
    {
        GameSession.Instance.Main();
        int mainThread = Thread.CurrentThread.ManagedThreadId;

        // a request's reply runs its handler on the main thread
        int replyThread = -1;
        SprotoType.c2s.sync_time.response sync = SyncTime(4321, id => replyThread = id);
        Assert.Equal(mainThread, replyThread);
        Assert.Equal(4321, sync.local_time);
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Assert.InRange(sync.logic_time / 100, now - 60, now + 60);

        // Kernel's reconnect: a new connection, the token login, and the base info push it causes
        // goes through InfoManager's rpc handler and the event on the main thread
        SprotoType.s2c.system_notify_player_base_info.request pushed = null;
        int pushThread = -1;
        EventDispatcherDelegate listener = (eventName, args) =>
        {
            pushed = (SprotoType.s2c.system_notify_player_base_info.request)args[0];
            pushThread = Thread.CurrentThread.ManagedThreadId;
            return null;
        };
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(listener);
        try
        {
            Kernel.Instance.ReConnect();
            Assert.False(Kernel.Instance.IsPlayerLogined);
            GameSession.RunUntil("logged in again", () => Kernel.Instance.IsPlayerLogined && null != pushed, 10);
        }
        finally
        {
            EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(listener);
        }
        Assert.Equal(mainThread, pushThread);
        Assert.Equal((long)InfoManager.Instance.PlayerID, pushed.base_info.player_id);
        Assert.NotEmpty(pushed.base_info.avilable_card);
        Assert.Equal(4322, SyncTime(4322, id => { }).local_time);
        Assert.NotNull(UnityEngine.Engine.Find("MainScene"));
    }
}
