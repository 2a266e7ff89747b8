// Stand-in for the Curvy spline library's spline events: listeners get the spline and, for control point events, the point.
using UnityEngine.Events;

namespace FluffyUnderware.Curvy
{
    public class CurvySplineEvent : UnityEvent<CurvySplineEventArgs>
    {
    }

    public class CurvySplineEventArgs
    {
        public CurvySplineEventArgs(CurvySpline spline, CurvySplineSegment controlPoint)
        {
            Spline = spline;
            ControlPoint = controlPoint;
        }

        public CurvySpline Spline { get; }

        public CurvySplineSegment ControlPoint { get; }
    }
}
