// Stand-in for the engine's JsonUtility (over Newtonsoft.Json, with the engine's field rules) and for its
// prefab and ScriptableObject files, which this stand-in keeps as JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new EngineFieldResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            // The engine indents its pretty print by four spaces.
            var text = new StringWriter();
            JsonSerializer.Create(Settings).Serialize(new JsonTextWriter(text) { Formatting = prettyPrint ? Formatting.Indented : Formatting.None, Indentation = 4 }, obj);
            return text.ToString();
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            return JsonConvert.DeserializeObject(json, type, Settings);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (!string.IsNullOrEmpty(json))
            {
                JsonConvert.PopulateObject(json, objectToOverwrite, Settings);
            }
        }

        /// <summary>Public and [SerializeField] fields only; fields holding engine objects are left out.</summary>
        private sealed class EngineFieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                // Fields holding engine objects are dropped from the JSON here. Unity's ToJson
                // writes such a field as an instance ID.
                return SerializedFields.Fields(objectType)
                    .Where(f => !typeof(Object).IsAssignableFrom(f.FieldType))
                    .Cast<MemberInfo>()
                    .ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            protected override JsonContract CreateContract(Type objectType)
            {
                // Dictionaries and other non-list classes are plain objects of their fields, as the engine has them.
                if (objectType.IsPrimitive || objectType == typeof(string) || objectType.IsEnum || objectType.IsArray
                    || (objectType.IsGenericType && objectType.GetGenericTypeDefinition() == typeof(List<>))
                    || Nullable.GetUnderlyingType(objectType) != null || objectType == typeof(decimal))
                {
                    return base.CreateContract(objectType);
                }
                return CreateObjectContract(objectType);
            }
        }
    }

    /// <summary>
    /// Reads the stand-in's prefab files: {"name", "active", "tag", "position", "rotation" (Euler), "scale",
    /// "components": [{"type": "Full.Type.Name", "fields": {...}}], "children": [...]}. A field that holds an
    /// engine object takes a Resources path (string) or an object of that type's fields.
    /// </summary>
    internal static class PrefabFile
    {
        public static GameObject Read(string json) => Build(JObject.Parse(json), null);

        public static ScriptableObject ReadScriptableObject(string json)
        {
            JObject o = JObject.Parse(json);
            Type type = FindType((string)o["type"]);
            var asset = (ScriptableObject)Activator.CreateInstance(type, true);
            Populate(asset, o["fields"] as JObject);
            asset.SendCreated();
            return asset;
        }

        private static GameObject Build(JObject o, Transform parent)
        {
            var go = new GameObject((string)o["name"] ?? "GameObject", false);
            if (o["tag"] != null)
            {
                go.tag = (string)o["tag"];
            }
            Transform t = go.transform;
            t.SetParent(parent, false);
            t.localPosition = ReadVector(o["position"], Vector3.zero);
            t.localRotation = Quaternion.Euler(ReadVector(o["rotation"], Vector3.zero));
            t.localScale = ReadVector(o["scale"], Vector3.one);
            foreach (JObject c in (o["components"] as JArray ?? new JArray()).Cast<JObject>())
            {
                Type type = FindType((string)c["type"]);
                Component component = type == typeof(Transform) ? t : go.AddComponent(type);
                Populate(component, c["fields"] as JObject);
            }
            foreach (JObject child in (o["children"] as JArray ?? new JArray()).Cast<JObject>())
            {
                Build(child, t);
            }
            if (o["active"] != null && !(bool)o["active"])
            {
                go.SetActive(false);
            }
            return go;
        }

        private static Vector3 ReadVector(JToken token, Vector3 fallback)
        {
            return token == null ? fallback : token.ToObject<Vector3>(JsonSerializer.Create(JsonUtility.Settings));
        }

        internal static void Populate(object target, JObject fields)
        {
            if (fields == null)
            {
                return;
            }
            JsonSerializer serializer = JsonSerializer.Create(JsonUtility.Settings);
            foreach (FieldInfo f in SerializedFields.Fields(target.GetType()))
            {
                JToken value = fields[f.Name];
                if (value == null)
                {
                    continue;
                }
                if (typeof(Object).IsAssignableFrom(f.FieldType))
                {
                    f.SetValue(target, ReadObject(value, f.FieldType));
                }
                else
                {
                    f.SetValue(target, value.ToObject(f.FieldType, serializer));
                }
            }
        }

        private static Object ReadObject(JToken value, Type type)
        {
            if (value.Type == JTokenType.String)
            {
                return Resources.Load((string)value, type);
            }
            if (value is JObject o)
            {
                var created = (Object)Activator.CreateInstance(type, true);
                Populate(created, o);
                return created;
            }
            return null;
        }

        public static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name, false);
                if (type != null)
                {
                    return type;
                }
            }
            Type byName = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        return e.Types.Where(t => t != null);
                    }
                })
                .FirstOrDefault(t => t.Name == name && typeof(Object).IsAssignableFrom(t));
            return byName ?? throw new ArgumentException("Unknown type in asset file: " + name);
        }
    }
}
