// Stand-in for Unity's platform services (AndroidJavaClass, GUIUtility.systemCopyBuffer, Input.mousePosition, Handheld); engine not rebuilt: there is no Java VM, calls are logged.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string _className;

        public AndroidJavaObject(string className, params object[] args) { _className = className; }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJava " + _className + "." + methodName + " (no Java VM)");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("AndroidJava " + _className + "." + methodName + " (no Java VM)");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            return default(T);
        }

        public T GetStatic<T>(string fieldName) { return default(T); }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    // No pointer device: the position stays where the host's input helpers put it.
    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }
}
