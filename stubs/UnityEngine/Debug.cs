// Stand-in for the engine's Debug: messages go to the console and to Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Debug
    {
        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception);

        // Scripts may log from worker threads, as in the engine; messages go out one at a time.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private static void Write(LogType type, object message)
        {
            string text = message?.ToString() ?? "Null";
            string stackTrace = message is Exception e ? e.StackTrace ?? "" : "";
            if (type == LogType.Log)
            {
                Console.WriteLine(text);
            }
            else
            {
                Console.WriteLine(type + ": " + text);
            }
            Application.RaiseLogMessage(text, stackTrace, type);
        }
    }
}
