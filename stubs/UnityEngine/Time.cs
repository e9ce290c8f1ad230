// Stand-in for Unity's UnityEngine.Time (engine not rebuilt): driven by UnityEngine.Engine.Frame.
namespace UnityEngine
{
    /// <summary>
    /// Read-only properties expose internal fields that the engine's frame loop sets.
    /// </summary>
    public static class Time
    {
        internal static double _time;
        internal static float _deltaTime;
        internal static double _unscaledTime;
        internal static float _unscaledDeltaTime;
        internal static int _frameCount;

        public static float time { get { return (float)_time; } }
        public static float deltaTime { get { return _deltaTime; } }
        public static float unscaledTime { get { return (float)_unscaledTime; } }
        public static float unscaledDeltaTime { get { return _unscaledDeltaTime; } }
        public static float realtimeSinceStartup { get { return Engine.RealtimeSinceStartup; } }
        public static int frameCount { get { return _frameCount; } }
        public static float timeScale { get; set; } = 1f;
    }
}
