using UnityEngine;
using UnityEngine.Playables;

namespace FensaVio
{
    /// <summary>
    /// Timeline倍速
    /// </summary>
    public class TimelineSpeedChanger : MonoBehaviour
    {
        [SerializeField] private float speed = 1f;
        
        private PlayableDirector m_timeLine;
        private float currentSpeed = 1f;

        private void Awake()
        {
            m_timeLine = GetComponent<PlayableDirector>();
            // The graph plays at speed 1 until told otherwise, so a serialized speed other than 1
            // is pushed on the first Update.
            currentSpeed = 1f;
        }

        private void Update()
        {
            if (m_timeLine != null && currentSpeed != speed)
            {
                currentSpeed = speed;
                // Sets the speed of the graph's first root playable.
                m_timeLine.playableGraph.GetRootPlayable(0).SetSpeed(speed);
            }
        }
    }
}
