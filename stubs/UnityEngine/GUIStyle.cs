// Stand-in for the engine's GUIStyle and GUIStyleState: stored settings.
namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyle()
        {
        }

        /// <summary>A copy whose settings can change without touching the original.</summary>
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            normal.textColor = other.normal.textColor;
        }

        public int fontSize { get; set; }

        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
}
