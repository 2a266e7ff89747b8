using UnityEngine;

namespace KSFramework
{
    /// <summary>
    /// The game's long-lived component: plain classes run their coroutines on it. Made on first use.
    /// </summary>
    public class KSGame : MonoBehaviour
    {
        private static KSGame _instance;

        public static KSGame Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("KSGame");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<KSGame>();
                }

                return _instance;
            }
        }
    }
}
