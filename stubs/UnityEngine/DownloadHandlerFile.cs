// Stand-in for the engine's UnityEngine.Networking.DownloadHandlerFile: the type the bindings register; no file calls a member of it.
namespace UnityEngine.Networking
{
    public sealed class DownloadHandlerFile : DownloadHandler
    {
    }
}
