// Stand-in for the engine's Mesh: it holds its vertices, UVs and triangles; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];
        private Vector3[] m_Normals = new Vector3[0];
        private Vector2[] m_Uv = new Vector2[0];
        private int[] m_Triangles = new int[0];

        public Vector3[] vertices
        {
            get => m_Vertices.ToArray();
            set => m_Vertices = value.ToArray();
        }

        public Vector2[] uv
        {
            get => m_Uv.ToArray();
            set => m_Uv = value.ToArray();
        }

        public int[] triangles
        {
            get => m_Triangles.ToArray();
            set => m_Triangles = value.ToArray();
        }

        /// <summary>Each vertex normal is the normalized sum of the face normals of the triangles that use it.</summary>
        public void RecalculateNormals()
        {
            m_Normals = new Vector3[m_Vertices.Length];
            for (int i = 0; i + 2 < m_Triangles.Length; i += 3)
            {
                int a = m_Triangles[i], b = m_Triangles[i + 1], c = m_Triangles[i + 2];
                Vector3 face = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
                m_Normals[a] += face;
                m_Normals[b] += face;
                m_Normals[c] += face;
            }
            m_Normals = m_Normals.Select(n => n.normalized).ToArray();
        }
    }
}
