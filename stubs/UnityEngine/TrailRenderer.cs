// Stand-in for the engine's TrailRenderer: a renderer like any other; no trail is drawn.
namespace UnityEngine
{
    public sealed class TrailRenderer : Renderer
    {
    }
}
