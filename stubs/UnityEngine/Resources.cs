// Stand-in for the engine's Resources and TextAsset: assets are files under Resources/ beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset()
            : this("")
        {
        }

        public TextAsset(string text) => m_Bytes = Encoding.UTF8.GetBytes(text ?? "");

        internal TextAsset(byte[] bytes) => m_Bytes = bytes;

        public string text => Encoding.UTF8.GetString(m_Bytes);

        public override string ToString() => text;
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object Loaded;

        public Object asset => Loaded;
    }

    public static class Resources
    {
        /// <summary>The Resources folder copied next to the program.</summary>
        public static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        /// <summary>
        /// Only the one Resources folder beside the program is searched, unlike Unity, which finds
        /// the path in any Resources folder of the project.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            return AssetFiles.Load(Path.Combine(Root, path), systemTypeInstance);
        }

        /// <summary>The asset is loaded at once; the request reports done from the next frame's coroutine step.</summary>
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var request = new ResourceRequest { Loaded = Load(path, type) };
            request.Complete();
            return request;
        }
    }

    /// <summary>
    /// The stand-in's asset files, found by path without extension: any file is a TextAsset; .prefab is a
    /// JSON GameObject description; .asset a JSON ScriptableObject. A path loads to one shared asset.
    /// </summary>
    public static class AssetFiles
    {
        private static readonly Dictionary<(string, Type), Object> s_cache = new Dictionary<(string, Type), Object>();

        /// <summary>Readers for other file kinds, by extension (".png"), given the file and the requested type.</summary>
        public static readonly Dictionary<string, Func<string, Type, Object>> Readers = new Dictionary<string, Func<string, Type, Object>>
        {
            [".png"] = Texture2D.ReadFile,
            [".wav"] = AudioClip.ReadFile
        };

        public static Object Load(string pathWithoutExtension, Type type)
        {
            string full = Path.GetFullPath(pathWithoutExtension);
            if (s_cache.TryGetValue((full, type), out Object cached) && cached != null)
            {
                return cached;
            }
            Object asset = null;
            foreach (string file in Candidates(full))
            {
                asset = Read(file, type);
                if (asset != null)
                {
                    break;
                }
            }
            if (asset != null)
            {
                asset.name = Path.GetFileNameWithoutExtension(full);
                s_cache[(full, type)] = asset;
            }
            return asset;
        }

        private static IEnumerable<string> Candidates(string full)
        {
            if (File.Exists(full))
            {
                yield return full;
            }
            string folder = Path.GetDirectoryName(full);
            if (!Directory.Exists(folder))
            {
                yield break;
            }
            string name = Path.GetFileName(full);
            foreach (string file in Directory.GetFiles(folder, name + ".*").OrderBy(f => f, StringComparer.Ordinal))
            {
                if (Path.GetFileNameWithoutExtension(file) == name && !file.EndsWith(".meta"))
                {
                    yield return file;
                }
            }
        }

        private static Object Read(string file, Type type)
        {
            string extension = Path.GetExtension(file).ToLowerInvariant();
            if (Readers.TryGetValue(extension, out var reader))
            {
                Object read = reader(file, type);
                if (read != null && type.IsInstanceOfType(read))
                {
                    return read;
                }
            }
            if (extension == ".prefab" && type.IsAssignableFrom(typeof(GameObject)))
            {
                return PrefabFile.Read(File.ReadAllText(file));
            }
            if (extension == ".asset" && (typeof(ScriptableObject).IsAssignableFrom(type) || type == typeof(Object)))
            {
                var asset = PrefabFile.ReadScriptableObject(File.ReadAllText(file));
                return type.IsInstanceOfType(asset) ? asset : null;
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                return new TextAsset(File.ReadAllBytes(file));
            }
            return null;
        }
    }
}
