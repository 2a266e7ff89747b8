// Stand-in for the engine's PlayerPrefs: the type the bindings register; no file calls a member of it.
namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
    }
}
