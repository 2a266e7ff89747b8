// Stand-in for DOTween's TweenSettingsExtensions: From and the SetOptions/SetLookAt overloads, which store a
// tween's plugin settings.
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// None of these methods checks for a null or killed tween. A null t throws here, and a killed
    /// tween still gets its options changed, while DOTween returns such a tween unchanged.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        /// <summary>The tween runs from the given alpha to the colour its target had.</summary>
        public static TweenerCore<Color, Color, ColorOptions> From(this TweenerCore<Color, Color, ColorOptions> t, float fromAlphaValue, bool setImmediately = true, bool isRelative = false)
        {
            t.endValue = t.startValue;
            t.startValue.a = isRelative ? t.endValue.a + fromAlphaValue : fromAlphaValue;
            if (setImmediately)
            {
                t.Apply(false);
            }
            return t;
        }

        /// <summary>
        /// setImmediately is ignored here, and the target's vector values are left as they were.
        /// DOTween moves the target to the from angle at once when setImmediately is true.
        /// </summary>
        public static TweenerCore<Vector2, Vector2, CircleOptions> From(this TweenerCore<Vector2, Vector2, CircleOptions> t, float fromValueDegrees, bool setImmediately = true, bool isRelative = false)
        {
            t.plugOptions.startValueDegrees = isRelative ? t.plugOptions.endValueDegrees + fromValueDegrees : fromValueDegrees;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Color, Color, ColorOptions> t, bool alphaOnly)
        {
            t.plugOptions.alphaOnly = alphaOnly;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, CircleOptions> t, float endValueDegrees, bool relativeCenter = true, bool snapping = false)
        {
            t.plugOptions.endValueDegrees = endValueDegrees;
            t.plugOptions.relativeCenter = relativeCenter;
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<float, float, FloatOptions> t, bool snapping)
        {
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, bool snapping)
        {
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        {
            t.plugOptions.axisConstraint = axisConstraint;
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, bool snapping)
        {
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        {
            t.plugOptions.axisConstraint = axisConstraint;
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Quaternion, Vector3, QuaternionOptions> t, bool useShortest360Route = true)
        {
            t.plugOptions.rotateMode = useShortest360Route ? RotateMode.Fast : RotateMode.FastBeyond360;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Rect, Rect, RectOptions> t, bool snapping)
        {
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<string, string, StringOptions> t, bool richTextEnabled, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            t.plugOptions.richTextEnabled = richTextEnabled;
            t.plugOptions.scrambleMode = scrambleMode;
            t.plugOptions.scrambledChars = scrambleChars?.ToCharArray();
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, bool snapping)
        {
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        {
            t.plugOptions.axisConstraint = axisConstraint;
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, AxisConstraint lockPosition, AxisConstraint lockRotation = AxisConstraint.None)
        {
            return SetOptions(t, false, lockPosition, lockRotation);
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, bool closePath, AxisConstraint lockPosition = AxisConstraint.None, AxisConstraint lockRotation = AxisConstraint.None)
        {
            t.plugOptions.isClosedPath = closePath;
            t.plugOptions.lockPositionAxis = lockPosition;
            t.plugOptions.lockRotationAxis = lockRotation;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Vector3 lookAtPosition, Vector3? forwardDirection, Vector3? up = null)
        {
            t.plugOptions.orientType = OrientType.LookAtPosition;
            t.plugOptions.lookAtPosition = lookAtPosition;
            return LookAxes(t, forwardDirection, up);
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Vector3 lookAtPosition, bool stableZRotation)
        {
            t.plugOptions.orientType = OrientType.LookAtPosition;
            t.plugOptions.lookAtPosition = lookAtPosition;
            t.plugOptions.stableZRotation = stableZRotation;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Transform lookAtTransform, Vector3? forwardDirection, Vector3? up = null)
        {
            t.plugOptions.orientType = OrientType.LookAtTransform;
            t.plugOptions.lookAtTransform = lookAtTransform;
            return LookAxes(t, forwardDirection, up);
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Transform lookAtTransform, bool stableZRotation)
        {
            t.plugOptions.orientType = OrientType.LookAtTransform;
            t.plugOptions.lookAtTransform = lookAtTransform;
            t.plugOptions.stableZRotation = stableZRotation;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, float lookAhead, Vector3? forwardDirection, Vector3? up = null)
        {
            t.plugOptions.orientType = OrientType.ToPath;
            t.plugOptions.lookAhead = lookAhead;
            return LookAxes(t, forwardDirection, up);
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, float lookAhead, bool stableZRotation)
        {
            t.plugOptions.orientType = OrientType.ToPath;
            t.plugOptions.lookAhead = lookAhead;
            t.plugOptions.stableZRotation = stableZRotation;
            return t;
        }

        private static TweenerCore<Vector3, Path, PathOptions> LookAxes(TweenerCore<Vector3, Path, PathOptions> t, Vector3? forwardDirection, Vector3? up)
        {
            t.plugOptions.forward = forwardDirection;
            t.plugOptions.up = up;
            return t;
        }
    }
}
