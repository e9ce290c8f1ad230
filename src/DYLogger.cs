/*
 * Static pass-through to UnityEngine.Debug: each method forwards its message, plus the context
 * object when given, to Debug.Log, LogWarning, LogError or LogException at the same level. The
 * Format variants build the text with string.Format first, so a malformed format string or too few
 * arguments throws FormatException and nothing is logged.
 */
using System;
using UnityEngine;

/// <summary>
/// Project logging entry; every call goes to UnityEngine.Debug. The Format variants format with
/// string.Format before logging.
/// </summary>
public static class DYLogger
{
    public static void Log(object message)
    {
        Debug.Log(message);
    }

    public static void Log(object message, UnityEngine.Object context)
    {
        Debug.Log(message, context);
    }

    public static void LogFormat(string format, params object[] args)
    {
        // Even with no args the text goes through string.Format, so literal braces must be
        // doubled.
        Debug.Log(string.Format(format, args));
    }

    public static void LogFormat(UnityEngine.Object context, string format, params object[] args)
    {
        Debug.Log(string.Format(format, args), context);
    }

    public static void LogWarning(object message)
    {
        Debug.LogWarning(message);
    }

    public static void LogWarning(object message, UnityEngine.Object context)
    {
        Debug.LogWarning(message, context);
    }

    public static void LogWarningFormat(string format, params object[] args)
    {
        Debug.LogWarning(string.Format(format, args));
    }

    public static void LogWarningFormat(UnityEngine.Object context, string format, params object[] args)
    {
        Debug.LogWarning(string.Format(format, args), context);
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }

    public static void LogError(object message, UnityEngine.Object context)
    {
        Debug.LogError(message, context);
    }

    public static void LogErrorFormat(string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args));
    }

    public static void LogErrorFormat(UnityEngine.Object context, string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args), context);
    }

    public static void LogException(Exception exception)
    {
        Debug.LogException(exception);
    }
}
