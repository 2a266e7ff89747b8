// Stand-in for the spline library's CurvyClamping: how a position past a spline's end is treated.
namespace FluffyUnderware.Curvy
{
    public enum CurvyClamping
    {
        Clamp,
        Loop,
        PingPong
    }
}
