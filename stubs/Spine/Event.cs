// Stand-in for the skeletal animation runtime's Event and EventData: a named event keyed at a time of an animation.
namespace Spine
{
    public class Event
    {
        public Event(float time, EventData data)
        {
            Time = time;
            Data = data;
        }

        public float Time { get; }

        public EventData Data { get; }
    }

    public class EventData
    {
        public EventData(string name) => Name = name;

        public string Name { get; }
    }
}
