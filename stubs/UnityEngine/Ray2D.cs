// Stand-in for the engine's Ray2D: a 2D origin and a normalized direction.
namespace UnityEngine
{
    public struct Ray2D
    {
        private Vector2 m_Origin;
        private Vector2 m_Direction;

        public Vector2 origin
        {
            get => m_Origin;
            set => m_Origin = value;
        }

        public Vector2 direction
        {
            get => m_Direction;
            set => m_Direction = value.normalized;
        }
    }
}
