// Stand-in for the engine's GameObject: components, activation, tags, cloning and lookup.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        private bool m_ActiveSelf = true;

        /// <summary>False for a prefab asset: it lives outside the scene and runs no messages.</summary>
        internal bool InScene { get; private set; }

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
            : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components)
            : this(name, true)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponentInternal(typeof(Transform));
            if (inScene)
            {
                InScene = true;
                PlayerLoopRunner.SceneObjects.Add(this);
            }
        }

        public Transform transform => (Transform)Components[0];

        /// <summary>
        /// The setter takes any string in this stub. Unity throws when the tag is not defined in
        /// the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public bool activeSelf => m_ActiveSelf;

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return m_ActiveSelf && !m_Destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            var before = SelfAndDescendants().Select(go => (go, go.activeInHierarchy)).ToList();
            m_ActiveSelf = value;
            if (!InScene)
            {
                return;
            }
            foreach (var (go, wasActive) in before)
            {
                bool isActive = go.activeInHierarchy;
                if (isActive == wasActive)
                {
                    continue;
                }
                foreach (Component component in go.Components.ToArray())
                {
                    if (isActive)
                    {
                        component.OnBecameActive();
                    }
                    else
                    {
                        component.OnBecameInactive();
                    }
                }
            }
        }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (Transform child in transform.Children.ToArray())
            {
                foreach (GameObject go in child.gameObject.SelfAndDescendants())
                {
                    yield return go;
                }
            }
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            Component component = AddComponentInternal(componentType);
            if (InScene && activeInHierarchy)
            {
                component.OnBecameActive();
            }
            return component;
        }

        private Component AddComponentInternal(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.Attach(this);
            SerializedFields.FillNulls(component);
            Components.Add(component);
            return component;
        }

        internal void RemoveComponent(Component component) => Components.Remove(component);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => Components.FirstOrDefault(c => type.IsInstanceOfType(c) && IsAlive(c));

        public Component[] GetComponents(Type type) => Components.Where(c => type.IsInstanceOfType(c) && IsAlive(c)).ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            return SelfAndDescendants()
                .Where(go => includeInactive || go.activeInHierarchy)
                .SelectMany(go => go.GetComponents(type))
                .ToArray();
        }

        // ---- messages ----

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);

        /// <summary>Calls the named method on every script of this object that has it.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            // This stub calls the method on every script, whether or not the object is active.
            // Unity sends no messages to inactive objects.
            foreach (MonoBehaviour behaviour in Components.OfType<MonoBehaviour>().ToArray())
            {
                received |= Messages.Send(behaviour, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError($"SendMessage {methodName} has no receiver!");
            }
        }

        // ---- lookup ----

        public static GameObject Find(string name)
        {
            foreach (GameObject go in PlayerLoopRunner.SceneObjects)
            {
                if (go.activeInHierarchy && (go.name == name || PathOf(go) == name.TrimStart('/')))
                {
                    return go;
                }
            }
            return null;
        }

        private static string PathOf(GameObject go)
        {
            Transform parent = go.transform.parent;
            return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
        }

        /// <summary>
        /// A tag that is not defined just gives no matches in this stub. Unity throws when the tag
        /// is not in the project's tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return PlayerLoopRunner.SceneObjects.Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }

        // ---- scene membership, cloning and destruction ----

        /// <summary>Puts a clone (and its children) into the scene and runs their Awake and OnEnable.</summary>
        internal void AttachToScene()
        {
            foreach (GameObject go in SelfAndDescendants().ToArray())
            {
                if (!go.InScene)
                {
                    go.InScene = true;
                    PlayerLoopRunner.SceneObjects.Add(go);
                }
            }
            foreach (GameObject go in SelfAndDescendants().ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component component in go.Components.ToArray())
                    {
                        component.OnBecameActive();
                    }
                }
            }
        }

        /// <summary>A copy of this object and its children, out of the scene; old to new in map.</summary>
        internal GameObject CloneHierarchy(Dictionary<Object, Object> map)
        {
            var clone = new GameObject(name, false) { tag = tag, m_ActiveSelf = m_ActiveSelf };
            map[this] = clone;
            Transform t = transform, ct = clone.transform;
            map[t] = ct;
            ct.localPosition = t.localPosition;
            ct.localRotation = t.localRotation;
            ct.localScale = t.localScale;
            foreach (Component component in Components.Skip(1))
            {
                Component copy = clone.AddComponentInternal(component.GetType());
                component.CopySerializedFieldsTo(copy);
                map[component] = copy;
            }
            foreach (Transform child in t.Children)
            {
                GameObject childClone = child.gameObject.CloneHierarchy(map);
                childClone.transform.SetParent(ct, false);
            }
            return clone;
        }

        internal override void DestroyNow()
        {
            foreach (Transform child in transform.Children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            bool wasActive = activeInHierarchy;
            foreach (Component component in Components.ToArray())
            {
                component.DestroyComponent(wasActive);
            }
            transform.SetParent(null, false);
            PlayerLoopRunner.SceneObjects.Remove(this);
            base.DestroyNow();
        }
    }

    /// <summary>Calls the engine's messages (Awake, Start, Update, ...) on scripts by name.</summary>
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string), MethodInfo> s_cache = new Dictionary<(Type, string), MethodInfo>();

        public static MethodInfo Find(Type type, string name)
        {
            if (s_cache.TryGetValue((type, name), out MethodInfo method))
            {
                return method;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                    .OrderBy(m => m.GetParameters().Length)
                    .FirstOrDefault();
                if (method != null)
                {
                    break;
                }
            }
            s_cache[(type, name)] = method;
            return method;
        }

        /// <summary>Runs the message if the script has it; a message that returns IEnumerator starts as a coroutine.</summary>
        public static bool Send(MonoBehaviour target, string name, object value = null)
        {
            MethodInfo method = Find(target.GetType(), name);
            if (method == null)
            {
                return false;
            }
            try
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                object result = method.Invoke(target, args);
                if (result is System.Collections.IEnumerator routine)
                {
                    target.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }
    }
}
