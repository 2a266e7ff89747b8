// Stand-in for the engine's Gizmos: nothing is drawn; each request is recorded with the colour it was given.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Gizmos
    {
        /// <summary>One recorded request: its shape, colour and the points and sizes it was given.</summary>
        public struct Drawing
        {
            public string shape;
            public Color color;
            public Vector3 from;
            public Vector3 to;
            public float radius;
        }

        /// <summary>Every request since the list was last cleared.</summary>
        public static readonly List<Drawing> Drawn = new List<Drawing>();

        public static Color color { get; set; } = Color.white;

        private static void Record(string shape, Vector3 from, Vector3 to, float radius)
        {
            Drawn.Add(new Drawing { shape = shape, color = color, from = from, to = to, radius = radius });
        }

        public static void DrawLine(Vector3 from, Vector3 to) => Record("Line", from, to, 0f);

        public static void DrawCube(Vector3 center, Vector3 size) => Record("Cube", center, size, 0f);

        public static void DrawWireCube(Vector3 center, Vector3 size) => Record("WireCube", center, size, 0f);

        public static void DrawSphere(Vector3 center, float radius) => Record("Sphere", center, center, radius);

        public static void DrawWireSphere(Vector3 center, float radius) => Record("WireSphere", center, center, radius);
    }
}
