// Stand-in for Unity's UnityEngine.Debug and Resources (engine not rebuilt): logs go to stderr.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Every level goes to standard error with a text prefix and no stack trace, and the
        /// context objects passed to the Log overloads are dropped.
        /// </summary>
        private static void Write(string level, object message)
        {
            lock (_lock) { Console.Error.WriteLine(level + (message == null ? "Null" : message.ToString())); }
        }

        public static void Log(object message) { Write("", message); }
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogWarningFormat(string format, params object[] args) { Write("Warning: ", string.Format(format, args)); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error: ", string.Format(format, args)); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception: ", exception); }
    }

    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets()
        {
            // Completes at once without unloading anything.
            AsyncOperation op = new AsyncOperation();
            op.isDone = true;
            return op;
        }

        public static void UnloadAsset(Object assetToUnload) { }
    }
}
