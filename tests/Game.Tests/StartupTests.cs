using System;
using System.IO;
using System.Security.Cryptography;
using Xunit;

[Collection("Engine")]
[JobOrder(1)]
public class StartupTests
{
    [Fact]
    public void StartShowsLoginScreenAndEnterOpensMainSceneWithThePlayersData()
    {
        // Main -> config -> resource check -> Kernel.Init -> login scene; the server's newer set
        // (0.0.2: patch_0_0_2.zip) is downloaded, SHA1-checked and unpacked before Kernel starts
        GameSession session = GameSession.Instance;
        Assert.True(session.UnpackedBeforeKernel);
        string persistent = Path.Combine(session.Root, "Persistent");
        Assert.False(File.Exists(Path.Combine(persistent, "Download", "patch_0_0_2.zip")));
        string served = Path.Combine(session.Server.Resources.Root, "internal", "android", "0.0.2", "patch_0_0_2.zip");
        string cachedInfo = File.ReadAllText(Path.Combine(persistent, "Android", "information"));
        Assert.Contains("\"version\":\"0.0.2\"", cachedInfo);
        Assert.Contains(Convert.ToHexStringLower(SHA1.HashData(File.ReadAllBytes(served))), cachedInfo);
        AnnouncePanel announce = GameSession.LoginAnnounce();
        Assert.True(null != announce && announce.IsShowing, "the login screen shows its announce panel");

        // the enter button logs in and the main scene opens with the player's base info
        session.Main();
        Assert.True(Kernel.Instance.IsPlayerLogined);
        Assert.True(InfoManager.Instance.CurPlayerInfo.PlayerID > 0);
        Assert.Null(UnityEngine.Engine.Find("LoginScene"));
    }
}
