// Stand-in for the tweening library's enums that the Lua bindings carry by value.
namespace DG.Tweening
{
    public enum AutoPlay
    {
    }

    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8,
        W = 16
    }

    public enum Ease
    {
    }

    public enum LogBehaviour
    {
    }

    public enum LoopType
    {
    }

    public enum PathMode
    {
    }

    public enum PathType
    {
    }

    public enum RotateMode
    {
    }

    public enum ScrambleMode
    {
    }

    public enum TweenType
    {
    }

    public enum UpdateType
    {
    }
}
