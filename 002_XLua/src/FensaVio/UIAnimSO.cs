/*
 * Asset pairing a curve with a duration: Evaluate samples the curve at x, and GetDuration returns
 * the duration, leaving time scaling to the caller.
 */
using UnityEngine;

namespace FensaVio
{
    [System.Serializable] [CreateAssetMenu(fileName = "PositionAnimConfig",menuName = "CreateSO/UIAnimSO",order = 2000)]
    public class UIAnimSO : ScriptableObject
    {
        public float duration = 0.0f;
        public AnimationCurve animationCurve;

        public float Evaluate(float x)
        {
            return animationCurve.Evaluate(x);
        }

        public float GetDuration()
        {
            return duration;
        }
    }
}
