/*
 * Asset describing a position animation: a curve sampled over duration scales the offset vector,
 * and isLoop makes playback wrap.
 */
using UnityEngine;

namespace FensaVio
{
    [System.Serializable] [CreateAssetMenu(fileName = "PositionAnimConfig", menuName = "CreateSO/CreatPositionAnimSO", order = 2000)]
    public class PositionAnimSO : ScriptableObject
    {
        public bool isLoop = false;
        public float duration = 0.0f;
        public AnimationCurve animationCurve;
        public Vector3 offset = Vector3.zero;
    }
}
