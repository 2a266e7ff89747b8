// Stand-in for the UI library's enums that the Lua bindings carry by value.
namespace FairyGUI
{
    public enum RelationType
    {
    }

    public enum EaseType
    {
    }

    public enum HitTestMode
    {
    }

    public enum AlignType
    {
    }

    public enum VertAlignType
    {
    }

    public enum TweenPropType
    {
        None,
        X,
        Y,
        Z,
        XY,
        Position,
        Width,
        Height,
        Size,
        ScaleX,
        ScaleY,
        Scale,
        Rotation,
        RotationX,
        RotationY,
        Alpha,
        Progress,
        Color
    }

    public enum BlendMode
    {
        Normal,
        None,
        Add,
        Multiply,
        Screen,
        Erase,
        Mask,
        Below,
        Off,
        One_OneMinusSrcAlpha,
        Custom1,
        Custom2,
        Custom3
    }

    public class UIConfig
    {
        public enum ConfigKey
        {
        }
    }

    public struct GPathPoint
    {
        public enum CurveType
        {
            CRSpline,
            Bezier,
            CubicBezier,
            Straight
        }
    }
}
