// Stand-in for the engine's Camera: view settings as stored values, point conversions for an orthographic camera, and Camera.main found by the MainCamera tag.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField]
        private bool m_Orthographic;
        [SerializeField]
        private float m_OrthographicSize = 5f;
        [SerializeField]
        private RenderTexture m_TargetTexture;

        public bool orthographic
        {
            get => m_Orthographic;
            set => m_Orthographic = value;
        }

        public float orthographicSize
        {
            get => m_OrthographicSize;
            set => m_OrthographicSize = value;
        }

        public RenderTexture targetTexture
        {
            get => m_TargetTexture;
            set => m_TargetTexture = value;
        }

        public int pixelWidth => m_TargetTexture != null ? m_TargetTexture.width : Screen.width;

        public int pixelHeight => m_TargetTexture != null ? m_TargetTexture.height : Screen.height;

        public float aspect => (float)pixelWidth / pixelHeight;

        /// <summary>Viewport (0..1 across the view) with z the distance along the camera's forward.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(local.x / (2f * m_OrthographicSize * aspect) + 0.5f, local.y / (2f * m_OrthographicSize) + 0.5f, local.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var local = new Vector3((position.x - 0.5f) * 2f * m_OrthographicSize * aspect, (position.y - 0.5f) * 2f * m_OrthographicSize, position.z);
            return transform.position + transform.rotation * local;
        }

        /// <summary>The first enabled camera on an active object tagged MainCamera, or null.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(go => go.GetComponent<Camera>())
            .FirstOrDefault(c => c != null && c.enabled);
    }
}
