// Stand-in for the engine's serialization rules: which fields an object keeps when it is cloned or saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class SerializedFields
    {
        private static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        /// <summary>Public fields and [SerializeField] ones, not static, readonly or [NonSerialized].</summary>
        public static FieldInfo[] Fields(Type type)
        {
            if (s_fields.TryGetValue(type, out FieldInfo[] fields))
            {
                return fields;
            }
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Compiler-generated backing fields are skipped even when marked [field:
                    // SerializeField], unlike Unity, which saves such fields.
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute)))
                    {
                        continue;
                    }
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                    {
                        list.Add(f);
                    }
                }
            }
            s_fields[type] = fields = list.ToArray();
            return fields;
        }

        public static void CopyFields(object source, object target)
        {
            foreach (FieldInfo f in Fields(source.GetType()))
            {
                f.SetValue(target, Copy(f.GetValue(source)));
            }
        }

        /// <summary>As the engine fills a new component: an empty array or list in each null array or list field.</summary>
        public static void FillNulls(object target)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                Type t = f.FieldType;
                // Null fields of a [Serializable] class type stay null here, whereas Unity also
                // gives them a new instance.
                if (f.GetValue(target) == null && t.IsArray)
                {
                    f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                }
                else if (f.GetValue(target) == null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    f.SetValue(target, Activator.CreateInstance(t));
                }
            }
        }

        /// <summary>Arrays, lists and [Serializable] classes are copied; engine objects are shared.</summary>
        private static object Copy(object value)
        {
            switch (value)
            {
                case null:
                case Object _:
                case string _:
                    return value;
                case Array array:
                    var arrayCopy = (Array)array.Clone();
                    for (int i = 0; i < arrayCopy.Length; i++)
                    {
                        arrayCopy.SetValue(Copy(arrayCopy.GetValue(i)), i);
                    }
                    return arrayCopy;
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                    {
                        listCopy.Add(Copy(item));
                    }
                    return listCopy;
            }
            Type type = value.GetType();
            if (!type.IsValueType && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type))
            {
                object copy = Activator.CreateInstance(type, true);
                CopyFields(value, copy);
                return copy;
            }
            // Any other reference, such as a Dictionary or an instance of a class without
            // [Serializable], is shared by source and copy, while Unity's serializer does not keep
            // fields of such types at all.
            return value;
        }

        public static void Remap(object target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                object value = f.GetValue(target);
                object mapped = Remapped(value, map);
                if (!ReferenceEquals(mapped, value))
                {
                    f.SetValue(target, mapped);
                }
            }
        }

        private static object Remapped(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object copy) ? copy : value;
                case IList list when !(value is string):
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] is Object || (list[i] != null && !list[i].GetType().IsValueType && !(list[i] is string)))
                        {
                            list[i] = Remapped(list[i], map);
                        }
                    }
                    return value;
            }
            if (value != null && !value.GetType().IsValueType && value.GetType().IsDefined(typeof(SerializableAttribute), false))
            {
                Remap(value, map);
            }
            return value;
        }
    }
}
