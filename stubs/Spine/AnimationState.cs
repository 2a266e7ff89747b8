// Stand-in for the skeletal animation runtime's AnimationState and TrackEntry: tracks of playing animations that fire their events and completions as time passes.
using System.Collections.Generic;
using System.Linq;

namespace Spine
{
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Spine.Event e);

        public event TrackEntryEventDelegate Event;

        public event TrackEntryDelegate Complete;

        private readonly Dictionary<int, TrackEntry> m_Tracks = new Dictionary<int, TrackEntry>();

        /// <summary>Plays animation on the track from its start, replacing what the track played.</summary>
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            var entry = new TrackEntry(animation, loop);
            m_Tracks[trackIndex] = entry;
            return entry;
        }

        /// <summary>
        /// Advances every track by delta seconds: each event key passed fires Event, and each time
        /// an animation reaches its end fires Complete (a looping one then starts again).
        /// </summary>
        public void Update(float delta)
        {
            foreach (TrackEntry entry in m_Tracks.Values.ToArray())
            {
                float duration = entry.Animation.Duration;
                bool loop = entry.Loop && duration > 0f;
                float start = entry.TrackTime;
                float to = start + delta;
                entry.TrackTime = to;
                while (true)
                {
                    float loopStart = loop ? (float)System.Math.Floor(start / duration) * duration : 0f;
                    float end = System.Math.Min(to, loopStart + duration);
                    foreach (Spine.Event e in entry.Animation.Events)
                    {
                        float t = loopStart + e.Time;
                        if (t >= start && t < end)
                        {
                            Event?.Invoke(entry, e);
                        }
                    }
                    if (to < loopStart + duration || !loop && entry.Completed)
                    {
                        break;
                    }
                    entry.Completed = true;
                    Complete?.Invoke(entry);
                    start = loopStart + duration;
                    if (!loop || start >= to)
                    {
                        break;
                    }
                }
            }
        }
    }

    public class TrackEntry
    {
        public TrackEntry(Animation animation, bool loop)
        {
            Animation = animation;
            Loop = loop;
        }

        public Animation Animation { get; }

        public bool Loop { get; set; }

        /// <summary>Seconds since the animation was set on its track.</summary>
        public float TrackTime { get; set; }

        internal bool Completed;
    }
}
