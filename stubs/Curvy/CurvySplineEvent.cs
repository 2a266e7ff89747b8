// Stand-in for the Curvy spline library's spline events.
using UnityEngine.Events;

namespace FluffyUnderware.Curvy
{
    public class CurvySplineEvent : UnityEvent<CurvySplineEventArgs>
    {
    }

    public class CurvySplineEventArgs
    {
    }
}
