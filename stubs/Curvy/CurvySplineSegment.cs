// Stand-in for the Curvy spline library's CurvySplineSegment: one control point, a child object of its spline.
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    public class CurvySplineSegment : MonoBehaviour
    {
        /// <summary>A point on another spline that this end point leads on to, and which way it goes there.</summary>
        public CurvySplineSegment FollowUp;
        public ConnectionHeadingEnum FollowUpHeading = ConnectionHeadingEnum.Auto;
        /// <summary>Marks the point as an orientation anchor besides the spline's end points.</summary>
        public bool OrientationAnchor;

        public CurvySpline Spline { get; internal set; }
    }
}
