// Stand-in for the engine's Application: play state, data folders the host sets, quitting and the log event.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        /// <summary>True once the player loop has stepped a frame.</summary>
        public static bool isPlaying { get; internal set; }

        /// <summary>The game's document folder; the host and the tests may point it elsewhere.</summary>
        public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        public static void Quit() => PlayerLoopRunner.QuitRequested = true;
    }
}
