// Stand-in for the engine's video player audio output modes.
namespace UnityEngine.Video
{
    public enum VideoAudioOutputMode
    {
        None,
        AudioSource,
        Direct,
        APIOnly
    }
}
