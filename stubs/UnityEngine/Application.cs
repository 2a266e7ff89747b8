// Stand-in for the engine's Application: play state, data folders the host sets, quitting and the log event.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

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

        public static bool isEditor => false;

        public static bool isMobilePlatform => false;

        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Assets");

        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");

        /// <summary>The game's document folder; the host and the tests may point it elsewhere.</summary>
        public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        public static string temporaryCachePath => Path.GetTempPath();

        public static string version => "1.0";

        public static int targetFrameRate { get; set; } = -1;

        public static bool runInBackground { get; set; }

        public static void Quit() => PlayerLoopRunner.QuitRequested = true;

        public static void Quit(int exitCode) => Quit();
    }
}
