// Stand-in for the engine's UnityEngine.Profiling and UnityEngine.Rendering namespaces: samples are not measured.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off = 0,
        On = 1,
        TwoSided = 2,
        ShadowsOnly = 3
    }
}
