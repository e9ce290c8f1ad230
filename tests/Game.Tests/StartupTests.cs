using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[Collection("Engine")]
public class StartupTests
{
    [Fact]
    public void StartShowsLoginScreenAndEnterOpensMainSceneWithThePlayersData()
    {
        int port = GameServer.GameServerHost.FreePort();
        string root = Path.Combine(Path.GetTempPath(), "startup_test_" + Guid.NewGuid().ToString("N"));
        string streaming = Path.Combine(root, "StreamingAssets");
        CopyDir(FindRepoStreamingAssets(), streaming);
        string configPath = Path.Combine(streaming, "gameconfig", "gameconfig.bytes");
        File.WriteAllText(configPath, File.ReadAllText(configPath).Replace("29999", port.ToString()));

        using (GameServer.GameServerHost.Start(port))
        {
            Engine.Reset();
            Engine.SetPaths(streaming, Path.Combine(root, "Persistent"));
            try
            {
                // J1: Main -> config -> resource check -> Kernel.Init -> login scene
                new GameObject("StartScene").AddComponent<Main>();
                AnnouncePanel announce = null;
                RunUntil(() => null != Engine.Find("LoginScene")
                    && null != (announce = Engine.Find("LoginScene").GetComponentInChildren<AnnouncePanel>()));
                Assert.True(announce.IsShowing);

                // J2: the enter button logs in and the main scene opens with the player's base info
                EventSystem.Click(announce.BtnEnterGame.gameObject);
                RunUntil(() => null != Engine.Find("MainScene") && null == Engine.Find("LoadingScene")
                    && null != InfoManager.Instance.CurPlayerInfo);
                Assert.True(Kernel.Instance.IsPlayerLogined);
                Assert.True(InfoManager.Instance.CurPlayerInfo.PlayerID > 0);
                Assert.Null(Engine.Find("LoginScene"));
            }
            finally
            {
                NetworkManager.Instance.Disconnect();
                Engine.Reset();
            }
        }
        Directory.Delete(root, true);
    }

    static void RunUntil(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed.TotalSeconds < 60, "timed out");
            Engine.Frame();
            Thread.Sleep(5);
        }
    }

    static string FindRepoStreamingAssets()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
        {
            for (DirectoryInfo dir = new DirectoryInfo(start); null != dir; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "Assets", "StreamingAssets");
                if (Directory.Exists(path))
                {
                    return path;
                }
            }
        }
        throw new DirectoryNotFoundException("Assets/StreamingAssets");
    }

    static void CopyDir(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
    }
}
