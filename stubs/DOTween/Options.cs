// Stand-in for DOTween's plugin option types, Color2 and Path: the settings a tween carries, stored.
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Unlike DOTween's Color2, this one defines no +, - or * operators, so two pairs cannot be
    /// added or a pair scaled.
    /// </summary>
    public struct Color2
    {
        public Color ca;
        public Color cb;

        public Color2(Color ca, Color cb)
        {
            this.ca = ca;
            this.cb = cb;
        }
    }
}

namespace DG.Tweening.Plugins
{
    public struct CircleOptions
    {
        public float endValueDegrees;
        public bool relativeCenter;
        public bool snapping;
        public float startValueDegrees;
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    /// <summary>
    /// Path here has no members, while DOTween's Path holds the waypoints and lengths that a path
    /// tween follows.
    /// </summary>
    public class Path
    {
    }
}

namespace DG.Tweening.Plugins.Options
{
    public enum OrientType
    {
        None,
        ToPath,
        LookAtTransform,
        LookAtPosition
    }

    public struct ColorOptions
    {
        public bool alphaOnly;
    }

    public struct FloatOptions
    {
        public bool snapping;
    }

    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct QuaternionOptions
    {
        public RotateMode rotateMode;
    }

    public struct RectOptions
    {
        public bool snapping;
    }

    public struct StringOptions
    {
        public bool richTextEnabled;
        public ScrambleMode scrambleMode;
        public char[] scrambledChars;
    }

    public struct Vector3ArrayOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct PathOptions
    {
        public OrientType orientType;
        public AxisConstraint lockPositionAxis;
        public AxisConstraint lockRotationAxis;
        public bool isClosedPath;
        public Vector3 lookAtPosition;
        public Transform lookAtTransform;
        public float lookAhead;
        public Vector3? forward;
        public Vector3? up;
        public bool stableZRotation;
    }
}
