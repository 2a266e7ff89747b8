// Stand-in for the engine's SkinnedMeshRenderer: a renderer like any other; nothing is skinned or drawn.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
    }
}
