// Stand-in for the engine's Time: advanced by the player loop, a fixed step a frame unless the caller gives another.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float fixedTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            frameCount++;
            deltaTime = step * timeScale;
            time += deltaTime;
            fixedTime = time;
            unscaledTime += step;
            realtimeSinceStartup += step;
        }

        internal static void Reset()
        {
            deltaTime = time = unscaledTime = fixedTime = realtimeSinceStartup = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}
