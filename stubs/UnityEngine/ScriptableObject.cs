// Stand-in for the engine's ScriptableObject: a data object outside the scene.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            var instance = (ScriptableObject)Activator.CreateInstance(type, true);
            instance.SendCreated();
            return instance;
        }

        /// <summary>Awake and OnEnable, as the engine calls them when the object is created or loaded.</summary>
        internal void SendCreated()
        {
            Call("Awake");
            Call("OnEnable");
        }

        private void Call(string message)
        {
            var method = GetType().GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(this, null);
        }
    }
}
