// Stand-in for the game server (not rebuilt): console entry point and in-process host.
//
// Command line (from the repository root):
//   dotnet run --project stubs/GameServer [-- --port N] [--res DIR]
// Host and port come from Assets/StreamingAssets/gameconfig/gameconfig.bytes (JSON ServerHost /
// ServerPort; default 127.0.0.1:29999 when the file is missing); --port overrides the port. The
// resource folder defaults to stubs/GameServer/res (found walking up from the working directory,
// else the copy next to the executable).
//
// In-process (tests):
//   using (IDisposable server = GameServer.GameServerHost.Start(port)) { ... }
//   GameServerHost.Start(int port, string resDir = null, string host = "127.0.0.1") listens at once
//   on http://host:port/ (WebSocket at "/", files under /res/) and stops on Dispose.
//   GameServerHost.FreePort() gives a free loopback port.
//
// Everything is kept in memory per started server, keyed by account.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public static class GameServerHost
    {
        public const string DefaultHost = "127.0.0.1";
        public const int DefaultPort = 29999;

        public static IDisposable Start(int port, string resDir = null, string host = DefaultHost)
        {
            Server server = new Server(host, port, resDir ?? FindResDir());
            server.Start();
            return server;
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The first path found walking up from the working directory, then from the executable.
        /// </summary>
        internal static string FindUp(string relativePath)
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                DirectoryInfo dir = new DirectoryInfo(start);
                while (dir != null)
                {
                    string path = Path.Combine(dir.FullName, relativePath);
                    if (File.Exists(path) || Directory.Exists(path))
                        return path;
                    dir = dir.Parent;
                }
            }
            return null;
        }

        internal static string FindResDir()
        {
            return FindUp(Path.Combine("stubs", "GameServer", "res")) ?? Path.Combine(AppContext.BaseDirectory, "res");
        }

        internal static void ReadGameConfig(ref string host, ref int port)
        {
            string path = FindUp(Path.Combine("Assets", "StreamingAssets", "gameconfig", "gameconfig.bytes"));
            if (path == null)
                return;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    JsonElement value;
                    if (doc.RootElement.TryGetProperty("ServerHost", out value) && value.ValueKind == JsonValueKind.String)
                        host = value.GetString();
                    if (doc.RootElement.TryGetProperty("ServerPort", out value) && value.ValueKind == JsonValueKind.Number)
                        port = value.GetInt32();
                }
            }
            catch (Exception e)
            {
                Log.Info("gameconfig unreadable ({0}): {1}", path, e.Message);
            }
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            string host = GameServerHost.DefaultHost;
            int port = GameServerHost.DefaultPort;
            string resDir = null;
            GameServerHost.ReadGameConfig(ref host, ref port);
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (args[i] == "--res")
                    resDir = args[++i];
            }

            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; quit.Set(); };
            using (GameServerHost.Start(port, resDir, host))
            {
                Log.Info("listening on ws://{0}:{1}/ and http://{0}:{1}/res/ (Ctrl+C to stop)", host, port);
                quit.WaitOne();
            }
            return 0;
        }
    }
}
