// Stand-in for the engine's AudioSource: stores its clip and settings and tells whether the clip is playing; it makes no sound.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public float spatialBlend;

        private bool m_Playing;
        private bool m_Paused;
        private float m_StartTime;
        private float m_PausedAt;

        /// <summary>True from Play (or during PlayDelayed's delay) until Pause, Stop or the end of a clip that does not loop.</summary>
        public bool isPlaying => m_Playing && !m_Paused && clip != null && (loop || Time.unscaledTime - m_StartTime < clip.length);

        /// <summary>Resumes a paused clip where it was; otherwise starts it from the beginning.</summary>
        public void Play()
        {
            if (m_Paused)
            {
                m_StartTime += Time.unscaledTime - m_PausedAt;
                m_Paused = false;
                return;
            }
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            m_Playing = true;
            m_Paused = false;
            m_StartTime = Time.unscaledTime + delay;
        }

        public void Pause()
        {
            if (m_Playing && !m_Paused)
            {
                m_Paused = true;
                m_PausedAt = Time.unscaledTime;
            }
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
        }
    }
}
