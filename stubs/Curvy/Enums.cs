// Stand-in for the Curvy spline library's enums that the bindings name.
namespace FluffyUnderware.Curvy
{
    public enum CurvyInterpolation
    {
        Linear = 0,
        CatmullRom = 1,
        TCB = 2,
        Bezier = 3,
        BSpline = 4
    }

    /// <summary>How the up vector is found: world up, blended from the control points, or carried along the curve.</summary>
    public enum CurvyOrientation
    {
        None = 0,
        Static = 1,
        Dynamic = 2
    }

    public enum CurvyUpdateMethod
    {
        Update = 0,
        LateUpdate = 1,
        FixedUpdate = 2
    }

    public enum CurvyPlane
    {
        XY = 0,
        XZ = 1,
        YZ = 2
    }

    public enum SplineDirtyingType
    {
        Everything = 0,
        OrientationOnly = 1
    }

    /// <summary>Which way a follow-up continues: back, stay on the connected point, forward, or by its place on its spline.</summary>
    public enum ConnectionHeadingEnum
    {
        Minus = -1,
        Sharp = 0,
        Plus = 1,
        Auto = 2
    }

    /// <summary>How the tangents cache is filled: from neighbouring cache points, or from the curve's derivative.</summary>
    public enum CalculationMode
    {
        Optimized = 0,
        Precise = 1
    }
}
