using System;
using UnityEngine;

// The library's log: parse faults and caught exceptions go to the engine's console.
public static class ExceptionLog
{
    public enum LogType
    {
        Message,
        Exception,
    }

    public static void LogString(string message)
    {
        Debug.LogWarning(message == null ? message : message.TrimEnd());
    }

    public static void Log(Exception exception)
    {
        Debug.LogError(exception);
    }
}
