/*
 * Two lazy singleton bases. The one for plain classes creates the instance with new on first read.
 * The MonoBehaviour one creates a GameObject carrying T and keeps it across scene loads.
 */
using UnityEngine;

namespace ZalreLio.Runtime.Utils
{
    public class Singleton<T> where T : new()
    {
        private static T _instance;
        public static T Instance => _instance ??= new T();

        /// <summary>
        /// Clears the shared instance so the next read makes a new one; nothing is released here.
        /// </summary>
        public void CleanInstance()
        {
            _instance = default;
        }
    }

    public class SingletonMonoBehaviour<T> : MonoBehaviour
    {
        protected static T _instance = default(T);

        public static T Instance
        {
            get
            {
                // Compared as an engine Object, so a destroyed instance counts as missing.
                if (_instance as Object == null)
                {
                    GameObject g = new GameObject(typeof(T).Name, new System.Type[] { typeof(T) });
                    DontDestroyOnLoad(g);
                    _instance = g.GetComponent<T>();
                }
                return _instance;
            }
        }

        public void CleanInstance()
        {
            _instance = default;
        }
    }
}
