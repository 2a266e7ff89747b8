// Stand-in for FMOD's core types and FMOD.Studio events: instances store what is set and time their playback by the game clock; no sound.
using System.Collections.Generic;
using UnityEngine;

namespace FMOD
{
    public enum RESULT
    {
        OK,
        /// <summary>
        /// This stub has only two results; the real FMOD RESULT has many more, and its
        /// ERR_INVALID_HANDLE has a different number.
        /// </summary>
        ERR_INVALID_HANDLE
    }

    public struct VECTOR
    {
        public float x, y, z;
    }

    public struct ATTRIBUTES_3D
    {
        public VECTOR position, velocity, forward, up;
    }
}

namespace FMOD.Studio
{
    /// <summary>
    /// Real FMOD also has SUSTAINING, STARTING and STOPPING, and its STOPPED has a different
    /// number.
    /// </summary>
    public enum PLAYBACK_STATE
    {
        PLAYING,
        STOPPED
    }

    public enum STOP_MODE
    {
        ALLOWFADEOUT,
        IMMEDIATE
    }

    public class EventDescription
    {
        internal readonly string Path;
        internal readonly float Length;
        private readonly List<EventInstance> m_Instances = new List<EventInstance>();

        internal EventDescription(string path, float length)
        {
            Path = path;
            Length = length;
        }

        public RESULT createInstance(out EventInstance instance)
        {
            instance = new EventInstance(this);
            m_Instances.Add(instance);
            return RESULT.OK;
        }

        /// <summary>The instances made from this event and not yet released.</summary>
        public RESULT getInstanceList(out EventInstance[] array)
        {
            array = m_Instances.ToArray();
            return RESULT.OK;
        }

        internal void Remove(EventInstance instance) => m_Instances.Remove(instance);
    }

    public class EventInstance
    {
        private readonly EventDescription m_Description;
        private bool m_Released;
        private bool m_Started;
        private bool m_Paused;
        private float m_Position;
        private float m_ResumedAt;
        private float m_Volume = 1f;
        private ATTRIBUTES_3D m_Attributes;

        internal EventInstance(EventDescription description) => m_Description = description;

        /// <summary>Seconds played since start: the game clock's unscaled time, frozen while paused.</summary>
        private float Position => m_Position + (m_Started && !m_Paused ? Time.unscaledTime - m_ResumedAt : 0f);

        private RESULT Checked(System.Action set)
        {
            if (m_Released)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            set?.Invoke();
            return RESULT.OK;
        }

        public RESULT start() => Checked(() =>
        {
            m_Started = true;
            m_Position = 0f;
            m_ResumedAt = Time.unscaledTime;
        });

        /// <summary>
        /// The mode is ignored and playback ends at once, whereas in FMOD ALLOWFADEOUT lets the
        /// event fade out.
        /// </summary>
        public RESULT stop(STOP_MODE mode) => Checked(() => m_Started = false);

        public RESULT setPaused(bool paused) => Checked(() =>
        {
            m_Position = Position;
            m_ResumedAt = Time.unscaledTime;
            m_Paused = paused;
        });

        public RESULT getPaused(out bool paused)
        {
            paused = m_Paused;
            return Checked(null);
        }

        public RESULT setVolume(float volume) => Checked(() => m_Volume = volume);

        public RESULT getVolume(out float volume)
        {
            volume = m_Volume;
            return Checked(null);
        }

        public RESULT set3DAttributes(ATTRIBUTES_3D attributes) => Checked(() => m_Attributes = attributes);

        public RESULT get3DAttributes(out ATTRIBUTES_3D attributes)
        {
            attributes = m_Attributes;
            return Checked(null);
        }

        /// <summary>PLAYING from start until stop or the event's length has played; STOPPED otherwise.</summary>
        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            state = m_Started && Position < m_Description.Length ? PLAYBACK_STATE.PLAYING : PLAYBACK_STATE.STOPPED;
            return Checked(null);
        }

        /// <summary>Frees the instance: it leaves its event's list and its handle is no longer valid.</summary>
        public RESULT release() => Checked(() =>
        {
            m_Released = true;
            m_Description.Remove(this);
        });
    }
}
