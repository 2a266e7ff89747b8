/*
 * Asset holding fog colour, mode, density and linear start and end distances with the defaults
 * shown; no code here applies them to the scene.
 */
using UnityEngine;

namespace FensaVio
{
    [System.Serializable]
    [CreateAssetMenu(fileName = "FogSettingConfig", menuName = "CreateSO/CreatFogSettingSO", order = 2000)]
    public class FogSettingSO : ScriptableObject
    {
        public Color fogColor = Color.white;
        public FogMode fogMode = FogMode.Linear;
        public float fogDensity = 0.01f;
        public float fogStartDistance = 60.0f;
        public float fogEndDistance = 250.0f;
    }
}
