// Stand-in for the engine's PlayableDirector and its graph: one root playable whose speed is stored and readable.
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour
    {
        /// <summary>
        /// Unlike Unity, where a director's graph is only valid once it is built for playback, this
        /// graph always exists, with one root at speed 1.
        /// </summary>
        private readonly PlayableGraph m_Graph = new PlayableGraph(new List<Playable> { new Playable(new PlayableNode()) });

        public PlayableGraph playableGraph => m_Graph;
    }

    internal sealed class PlayableNode
    {
        public double Speed = 1.0;
    }

    public struct PlayableGraph
    {
        private readonly List<Playable> m_Roots;

        internal PlayableGraph(List<Playable> roots) => m_Roots = roots;

        public Playable GetRootPlayable(int index) => m_Roots[index];
    }

    public struct Playable
    {
        private readonly PlayableNode m_Node;

        internal Playable(PlayableNode node) => m_Node = node;

        public void SetSpeed(double value) => m_Node.Speed = value;

        public double GetSpeed() => m_Node.Speed;
    }
}
