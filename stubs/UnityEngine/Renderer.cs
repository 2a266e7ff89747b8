// Stand-in for the engine's renderers and sprites: they hold materials, sprites and draw settings; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField]
        private Material[] m_Materials = new Material[0];
        private bool m_OwnMaterials;

        public int sortingOrder { get; set; }

        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set
            {
                m_Materials = m_Materials.Length > 0 ? m_Materials.ToArray() : new Material[1];
                m_Materials[0] = value;
                m_OwnMaterials = false;
            }
        }

        /// <summary>The renderer's own copy of its materials, made on first use.</summary>
        public Material material
        {
            get => materials.FirstOrDefault();
            set
            {
                sharedMaterial = value;
                m_OwnMaterials = true;
            }
        }

        public Material[] materials
        {
            get
            {
                if (!m_OwnMaterials)
                {
                    m_Materials = m_Materials.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
                    m_OwnMaterials = true;
                }
                return m_Materials.ToArray();
            }
            set
            {
                m_Materials = value.ToArray();
                m_OwnMaterials = true;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class Sprite : Object
    {
        private Sprite()
        {
        }

        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);

        /// <summary>
        /// The rect, pivot and pixelsPerUnit arguments are ignored in this stub, so the sprite
        /// keeps only its texture and name, unlike Unity, whose sprite keeps them as its rect,
        /// pivot and pixelsPerUnit.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite
            {
                texture = texture,
                name = texture != null ? texture.name : ""
            };
        }
    }
}
