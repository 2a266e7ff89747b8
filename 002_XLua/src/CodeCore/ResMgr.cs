using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace CodeCore
{
    /// <summary>
    /// The game's resource loader: files under BundleResources beside the program, by path (prefabs and
    /// scriptable objects without extension, a downloaded copy first) or, for textures and sprites, by file name.
    /// </summary>
    public class ResMgr
    {
        public static ResMgr Instance { get; } = new ResMgr();

        public static string Root => Path.Combine(AppContext.BaseDirectory, "BundleResources");

        /// <summary>The file's bytes, or null when there is no such file.</summary>
        public static byte[] LoadTextBytes(string path)
        {
            string file = Path.Combine(Root, path);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public GameObject LoadPrefabSync(string path)
        {
            return Load(path, typeof(GameObject)) as GameObject;
        }

        public static ScriptableObject LoadScriptObj(string path)
        {
            return Load(path, typeof(ScriptableObject)) as ScriptableObject;
        }

        /// <summary>A downloaded copy in the document folder (where CoreUtil.WriteDocFile writes) comes before the packaged one.</summary>
        private static UnityEngine.Object Load(string path, Type type)
        {
            return AssetFiles.Load(Path.Combine(Application.persistentDataPath, path), type) ?? AssetFiles.Load(Path.Combine(Root, path), type);
        }

        public static Texture2D LoadTextureSync(string name) => LoadByName(name, typeof(Texture2D)) as Texture2D;

        public static Sprite LoadSpriteSync(string name) => LoadByName(name, typeof(Sprite)) as Sprite;

        private static UnityEngine.Object LoadByName(string name, Type type)
        {
            if (!Directory.Exists(Root))
            {
                return null;
            }
            string file = Directory.EnumerateFiles(Root, name + ".*", SearchOption.AllDirectories)
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
            if (file == null)
            {
                return null;
            }
            return AssetFiles.Load(Path.Combine(Path.GetDirectoryName(file), name), type);
        }
    }
}
