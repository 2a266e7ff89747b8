// Stand-in for the engine's AudioListener: a component that marks where sound is heard; it hears nothing.
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
    }
}
