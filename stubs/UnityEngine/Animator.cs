// Stand-in for the engine's Animator: its playback speed, stored.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        [SerializeField]
        private float m_Speed = 1f;

        public float speed
        {
            get => m_Speed;
            set => m_Speed = value;
        }
    }
}
