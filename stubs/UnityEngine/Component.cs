// Stand-in for the engine's Component, Behaviour and MonoBehaviour: the lifecycle messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity's tag, CompareTag, GetComponents, TryGetComponent, GetComponentInParent and
    /// SendMessage are absent from this Component.
    /// </summary>
    public class Component : Object
    {
        private GameObject m_GameObject;

        internal void Attach(GameObject owner) => m_GameObject = owner;

        public GameObject gameObject => m_GameObject;

        public Transform transform => m_GameObject.transform;

        public override string name
        {
            get => m_GameObject.name;
            set => m_GameObject.name = value;
        }

        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();

        /// <summary>Called when the component is added to, or its object becomes, active in the scene.</summary>
        internal virtual void OnBecameActive()
        {
        }

        internal virtual void OnBecameInactive()
        {
        }

        internal virtual void DestroyComponent(bool wasActive)
        {
            m_Destroyed = true;
        }

        /// <summary>
        /// Destroying a Transform throws an InvalidOperationException here; Unity logs this message
        /// as an error instead and leaves the component in place.
        /// </summary>
        internal override void DestroyNow()
        {
            if (this is Transform)
            {
                throw new InvalidOperationException("Can't destroy Transform component of '" + name + "'.");
            }
            DestroyComponent(m_GameObject.activeInHierarchy);
            m_GameObject.RemoveComponent(this);
        }

        internal void CopySerializedFieldsTo(Component copy) => SerializedFields.CopyFields(this, copy);

        /// <summary>After cloning, points references to objects of the cloned hierarchy at their copies.</summary>
        internal void RemapReferences(Dictionary<Object, Object> map) => SerializedFields.Remap(this, map);
    }

    /// <summary>
    /// Unity's isActiveAndEnabled is absent from this Behaviour.
    /// </summary>
    public class Behaviour : Component
    {
        [SerializeField]
        private bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                OnEnabledChanged();
            }
        }

        internal virtual void OnEnabledChanged()
        {
        }
    }

    /// <summary>
    /// Unity's Invoke, InvokeRepeating, CancelInvoke, IsInvoking and the StopCoroutine overload
    /// taking an IEnumerator are absent from this MonoBehaviour.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken;
        internal bool Started;
        internal bool EnableSent;
        internal readonly List<Coroutine> Coroutines = new List<Coroutine>();

        internal override void OnBecameActive()
        {
            if (!gameObject.InScene)
            {
                return;
            }
            if (!Awoken)
            {
                Awoken = true;
                PlayerLoopRunner.Register(this);
                Messages.Send(this, "Awake");
            }
            if (enabled && !EnableSent && IsAlive(this) && gameObject.activeInHierarchy)
            {
                EnableSent = true;
                Messages.Send(this, "OnEnable");
            }
        }

        internal override void OnBecameInactive()
        {
            // A deactivated object stops its coroutines; a disabled script keeps them.
            StopAllCoroutines();
            SendDisable();
        }

        private void SendDisable()
        {
            if (EnableSent)
            {
                EnableSent = false;
                Messages.Send(this, "OnDisable");
            }
        }

        internal override void OnEnabledChanged()
        {
            if (!gameObject.InScene || !gameObject.activeInHierarchy)
            {
                return;
            }
            if (enabled)
            {
                OnBecameActive();
            }
            else
            {
                SendDisable();
            }
        }

        internal override void DestroyComponent(bool wasActive)
        {
            StopAllCoroutines();
            SendDisable();
            if (Awoken)
            {
                Messages.Send(this, "OnDestroy");
            }
            PlayerLoopRunner.Unregister(this);
            base.DestroyComponent(wasActive);
        }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(this, routine, null);
            Coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var method = Messages.Find(GetType(), methodName);
            if (method == null)
            {
                Debug.LogError($"Coroutine '{methodName}' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            Coroutine coroutine = StartCoroutine(routine);
            if (coroutine != null)
            {
                coroutine.MethodName = methodName;
            }
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.Stop();
                Coroutines.Remove(routine);
            }
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Coroutines.Where(c => c.MethodName == methodName).ToArray())
            {
                StopCoroutine(c);
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Coroutines.ToArray())
            {
                StopCoroutine(c);
            }
        }
    }
}
