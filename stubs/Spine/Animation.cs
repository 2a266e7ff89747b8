// Stand-in for the skeletal animation runtime's Animation: a named length of time with the events keyed in it.
namespace Spine
{
    public class Animation
    {
        public Animation(string name, float duration, params Event[] events)
        {
            Name = name;
            Duration = duration;
            Events = events;
        }

        public string Name { get; }

        public float Duration { get; }

        public Event[] Events { get; }
    }
}
