// Stand-in for the engine's immediate-mode GUI: nothing is drawn; a button reports the press that PlayerLoopRunner.Click gives it.
namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>The point (GUI space, origin top left) of the press being handled, if any.</summary>
        internal static Vector2? PendingClick;

        public static GUISkin skin { get; set; } = new GUISkin();

        /// <summary>True when the press being handled lies in the rectangle; the press is then used up.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (PendingClick.HasValue && position.Contains(PendingClick.Value))
            {
                PendingClick = null;
                return true;
            }
            return false;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
        }
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle button = new GUIStyle();
        public GUIStyle label = new GUIStyle();
    }
}
