// Stand-in for the engine's RenderSettings: the scene's fog values, stored and readable.
namespace UnityEngine
{
    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }

        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;

        public static Color fogColor { get; set; }

        public static float fogDensity { get; set; }

        public static float fogStartDistance { get; set; }

        public static float fogEndDistance { get; set; }
    }
}
