// Stand-in for the engine's AnimationCurve and Keyframe: keys with tangents, evaluated as cubic Hermite segments.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Keyframe also has inWeight, outWeight and weightedMode; without them every key here
    /// evaluates unweighted.
    /// </summary>
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value)
            : this(time, value, 0f, 0f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    /// <summary>
    /// Unity's keys, length, AddKey and wrap modes are absent here; outside the keys the end values
    /// always hold.
    /// </summary>
    [Serializable]
    public class AnimationCurve
    {
        [SerializeField]
        private Keyframe[] m_Curve = new Keyframe[0];

        public AnimationCurve()
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Curve = (Keyframe[])keys.Clone();
            Array.Sort(m_Curve, (a, b) => a.time.CompareTo(b.time));
        }

        /// <summary>The value at time; before the first key and after the last the end values hold.</summary>
        public float Evaluate(float time)
        {
            if (m_Curve.Length == 0)
            {
                return 0f;
            }
            if (time <= m_Curve[0].time)
            {
                return m_Curve[0].value;
            }
            for (int i = 1; i < m_Curve.Length; i++)
            {
                Keyframe k0 = m_Curve[i - 1], k1 = m_Curve[i];
                if (time > k1.time)
                {
                    continue;
                }
                float dt = k1.time - k0.time;
                float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
                return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * k0.outTangent * dt
                    + (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * k1.inTangent * dt;
            }
            return m_Curve[m_Curve.Length - 1].value;
        }
    }
}
