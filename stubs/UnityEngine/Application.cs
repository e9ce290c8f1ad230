// Stand-in for Unity's UnityEngine.Application and Screen (engine not rebuilt): paths set by the host (UnityEngine.Engine.SetPaths) or found from the working directory.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public static class Application
    {
        private static string _streamingAssetsPath;
        private static string _persistentDataPath;

        internal static void SetPaths(string streamingAssetsPath, string persistentDataPath)
        {
            if (streamingAssetsPath != null) _streamingAssetsPath = Path.GetFullPath(streamingAssetsPath);
            if (persistentDataPath != null)
            {
                _persistentDataPath = Path.GetFullPath(persistentDataPath);
                Directory.CreateDirectory(_persistentDataPath);
            }
        }

        public static string streamingAssetsPath
        {
            get
            {
                if (_streamingAssetsPath == null)
                {
                    _streamingAssetsPath = FindUp(Directory.GetCurrentDirectory()) ?? FindUp(AppContext.BaseDirectory)
                        ?? Path.Combine(Directory.GetCurrentDirectory(), "Assets", "StreamingAssets");
                }
                return _streamingAssetsPath;
            }
        }

        private static string FindUp(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "Assets", "StreamingAssets");
                if (Directory.Exists(p)) return p;
            }
            return null;
        }

        public static string persistentDataPath
        {
            get
            {
                if (_persistentDataPath == null)
                {
                    string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA");
                    if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "GamePersistentData");
                    _persistentDataPath = Path.GetFullPath(p);
                    Directory.CreateDirectory(_persistentDataPath);
                }
                return _persistentDataPath;
            }
        }

        public static string dataPath { get { return Path.GetDirectoryName(streamingAssetsPath); } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        /// <summary>
        /// This stub always reports Android, unlike Unity, which reports the platform the player
        /// actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// The version string is fixed here, unlike Unity, which returns the version set in the
        /// project's player settings.
        /// </summary>
        public static string version { get { return "1.0"; } }

        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL(" + url + "): no browser");
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.Quit();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height are settable and start at fixed values in this stub, unlike Unity,
        /// where they are read-only and report the current screen size.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }
}
