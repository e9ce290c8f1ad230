using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Services on the session's start: the login's system message reaches the ticker, the transfer and
/// network overlays show on the way into the main scene, and after the server goes away and comes
/// back the heartbeat watchdog logs in again by token while the main scene stays. The server that
/// comes back is a fresh one, so this class runs last of the session's.
/// </summary>
[Collection("Engine")]
[JobOrder(10)]
public class ServicesTests
{
    [Fact]
    public void TickerShowsServerMessageAndLostLinkReconnectsInTheMainScene()
    {
        GameSession.Instance.Main();
        GlobalCanvas canvas = UIManager.Instance.GlobalCanvas;
        string notice = GameMsgManager.GetMsg("public_announcement", "faction_war_refresh_notify_desc");
        notice = notice.Substring(0, notice.IndexOf('{'));

        // back to the login screen and in again, as the options' log out and the enter button do
        Kernel.Instance.RestartClient();
        GameSession.RunUntil("login screen", () => null != GameSession.LoginAnnounce() && null == Engine.Find("MainScene"));
        Seen seen = new Seen(canvas);
        EventSystem.Click(GameSession.LoginAnnounce().BtnEnterGame.gameObject);
        GameSession.RunUntil("ticker message in the main scene", () => seen.Look(notice) && null != Engine.Find("MainScene") && null == Engine.Find("LoadingScene"));
        Assert.True(seen.TransferPanel, "transfer overlay during the scene change");
        Assert.True(seen.NetworkTip, "network tip while requests wait");

        // the link is lost: a new server comes up on the same port; past the 30 s watchdog the
        // client reconnects and logs in by token, staying in the main scene
        GameServer.Server restarted = GameSession.Instance.RestartServer();
        for (int i = 0; i < 7; i++)
        {
            Engine.Frame(5f);
        }
        seen = new Seen(canvas);
        GameSession.RunUntil("login on the new server", () => seen.Look(notice) && Kernel.Instance.IsPlayerLogined && restarted.Players.All().Count > 0);
        Assert.NotNull(Engine.Find("MainScene"));
        Assert.Null(Engine.Find("LoginScene"));
    }

    /// <summary>
    /// What the global canvas has shown since it was made (checked once a frame); ticker lines
    /// already there do not count.
    /// </summary>
    class Seen
    {
        readonly GlobalCanvas _canvas;
        readonly HashSet<GlobalSysMsgItem> _old;
        public bool TransferPanel;
        public bool NetworkTip;
        public bool Message;

        public Seen(GlobalCanvas canvas)
        {
            _canvas = canvas;
            _old = new HashSet<GlobalSysMsgItem>(canvas.GlobalSystemMsgPanel.GetComponentsInChildren<GlobalSysMsgItem>(true));
        }

        public bool Look(string text)
        {
            TransferPanel |= _canvas.GlobalTransferPanel.gameObject.activeInHierarchy;
            NetworkTip |= _canvas.LoadingTipAnimPanel.gameObject.activeInHierarchy && _canvas.LoadingTipAnimPanel.ImgNetWorkLinkingGO.activeSelf;
            Message |= _canvas.GlobalSystemMsgPanel.GetComponentsInChildren<GlobalSysMsgItem>()
                .Any(item => !_old.Contains(item) && text.Length > 0 && item.TextContent.text.StartsWith(text));
            return Message;
        }
    }
}
