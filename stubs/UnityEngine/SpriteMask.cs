// Stand-in for the engine's SpriteMask: a renderer like any other; nothing is masked.
namespace UnityEngine
{
    public class SpriteMask : Renderer
    {
    }
}
