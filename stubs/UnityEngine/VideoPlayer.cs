// Stand-in for the engine's UnityEngine.Video.VideoPlayer: it keeps its play state; no video is decoded.
namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;
    }
}
