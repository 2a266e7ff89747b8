// Stand-in for the engine's LineRenderer: its start and end colours as stored values; no line is drawn.
namespace UnityEngine
{
    public class LineRenderer : Renderer
    {
        public Color startColor = Color.white;

        public Color endColor = Color.white;
    }
}
