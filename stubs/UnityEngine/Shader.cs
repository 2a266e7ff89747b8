// Stand-in for the engine's Shader and Material: property ids, global values and keywords, and per-material
// properties, all stored and readable; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        private static readonly HashSet<string> s_globalKeywords = new HashSet<string>();
        internal static readonly MaterialProperties Globals = new MaterialProperties();

        private Shader(string name) => this.name = name;

        public static int PropertyToID(string name)
        {
            if (!s_ids.TryGetValue(name, out int id))
            {
                s_ids[name] = id = s_ids.Count + 1;
            }
            return id;
        }

        /// <summary>Every name finds a shader: the stand-in keeps no shader code.</summary>
        public static Shader Find(string name)
        {
            // Unlike Unity, which returns null for a shader name it does not have, this stub makes
            // and keeps a new shader for any unknown name.
            if (!s_shaders.TryGetValue(name, out Shader shader))
            {
                s_shaders[name] = shader = new Shader(name);
            }
            return shader;
        }

        public static void SetGlobalFloat(string name, float value) => Globals.Set(PropertyToID(name), value);
        public static void SetGlobalFloat(int nameID, float value) => Globals.Set(nameID, value);
        public static void SetGlobalVector(int nameID, Vector4 value) => Globals.Set(nameID, value);
        public static float GetGlobalFloat(string name) => Globals.Get<float>(PropertyToID(name));
        public static Vector4 GetGlobalVector(string name) => Globals.Get<Vector4>(PropertyToID(name));

        public static void EnableKeyword(string keyword) => s_globalKeywords.Add(keyword);
        public static void DisableKeyword(string keyword) => s_globalKeywords.Remove(keyword);
        public static bool IsKeywordEnabled(string keyword) => s_globalKeywords.Contains(keyword);
    }

    /// <summary>Property values by id.</summary>
    internal sealed class MaterialProperties
    {
        private readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public void Set(int id, object value) => m_Values[id] = value;

        public bool Has(int id) => m_Values.ContainsKey(id);

        public T Get<T>(int id) => m_Values.TryGetValue(id, out object value) && value is T t ? t : default;

        public MaterialProperties Copy()
        {
            var copy = new MaterialProperties();
            foreach (var pair in m_Values)
            {
                copy.m_Values[pair.Key] = pair.Value is Array a ? a.Clone() : pair.Value;
            }
            return copy;
        }
    }

    public class Material : Object
    {
        internal MaterialProperties Properties = new MaterialProperties();
        private HashSet<string> m_Keywords = new HashSet<string>();

        private Material()
        {
        }

        public Material(Shader shader) => this.shader = shader;

        public Material(Material source)
        {
            CopyFrom(source);
            name = source.name;
        }

        public Shader shader { get; set; }

        public Color color
        {
            get => GetColor("_Color");
            set => SetColor("_Color", value);
        }

        public Texture mainTexture
        {
            get => GetTexture("_MainTex");
            set => SetTexture("_MainTex", value);
        }

        public Vector2 mainTextureOffset
        {
            get => GetTextureOffset("_MainTex");
            set => SetTextureOffset("_MainTex", value);
        }

        public Vector2 mainTextureScale
        {
            get => GetTextureScale("_MainTex");
            set => SetTextureScale("_MainTex", value);
        }

        private void CopyFrom(Material source)
        {
            shader = source.shader;
            Properties = source.Properties.Copy();
            m_Keywords = new HashSet<string>(source.m_Keywords);
        }

        internal override Object CloneAsset() => new Material(this);

        public void SetFloat(string name, float value) => Properties.Set(Shader.PropertyToID(name), value);
        public void SetFloat(int nameID, float value) => Properties.Set(nameID, value);
        public float GetFloat(string name) => Properties.Get<float>(Shader.PropertyToID(name));
        public float GetFloat(int nameID) => Properties.Get<float>(nameID);
        public void SetInt(string name, int value) => Properties.Set(Shader.PropertyToID(name), (float)value);
        public void SetInt(int nameID, int value) => Properties.Set(nameID, (float)value);
        public int GetInt(string name) => (int)GetFloat(name);
        public void SetColor(string name, Color value) => Properties.Set(Shader.PropertyToID(name), (Vector4)value);
        public void SetColor(int nameID, Color value) => Properties.Set(nameID, (Vector4)value);
        public Color GetColor(string name) => Properties.Get<Vector4>(Shader.PropertyToID(name));
        public Color GetColor(int nameID) => Properties.Get<Vector4>(nameID);
        public void SetVector(int nameID, Vector4 value) => Properties.Set(nameID, value);
        public Vector4 GetVector(int nameID) => Properties.Get<Vector4>(nameID);
        public void SetTexture(string name, Texture value) => Properties.Set(Shader.PropertyToID(name), value);
        public void SetTexture(int nameID, Texture value) => Properties.Set(nameID, value);
        public Texture GetTexture(string name) => Properties.Get<Texture>(Shader.PropertyToID(name));
        public void SetTextureOffset(string name, Vector2 value) => Properties.Set(Shader.PropertyToID(name + "_ST_Offset"), value);
        public Vector2 GetTextureOffset(string name) => Properties.Get<Vector2>(Shader.PropertyToID(name + "_ST_Offset"));
        public void SetTextureScale(string name, Vector2 value) => Properties.Set(Shader.PropertyToID(name + "_ST_Scale"), value);
        public Vector2 GetTextureScale(string name) => Properties.Has(Shader.PropertyToID(name + "_ST_Scale")) ? Properties.Get<Vector2>(Shader.PropertyToID(name + "_ST_Scale")) : Vector2.one;
        /// <summary>
        /// The array is stored at whatever length each call gives, unlike Unity, which fixes a
        /// property's array size at its first set and cuts a later, longer array to that size.
        /// </summary>
        public void SetFloatArray(string name, float[] values) => Properties.Set(Shader.PropertyToID(name), values.ToArray());
        public float[] GetFloatArray(string name) => Properties.Get<float[]>(Shader.PropertyToID(name));
        public void SetColorArray(string name, Color[] values) => Properties.Set(Shader.PropertyToID(name), values.ToArray());
        public Color[] GetColorArray(string name) => Properties.Get<Color[]>(Shader.PropertyToID(name));

        public void EnableKeyword(string keyword) => m_Keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_Keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_Keywords.Contains(keyword);
    }
}
