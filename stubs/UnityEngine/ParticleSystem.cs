// Stand-in for the engine's ParticleSystem: only its main module's simulation speed, stored on the system.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        [SerializeField]
        private float m_SimulationSpeed = 1f;

        public MainModule main => new MainModule(this);

        /// <summary>A handle: values set through a copy reach the particle system.</summary>
        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) => m_System = system;

            public float simulationSpeed
            {
                get => m_System.m_SimulationSpeed;
                set => m_System.m_SimulationSpeed = value;
            }
        }
    }
}
