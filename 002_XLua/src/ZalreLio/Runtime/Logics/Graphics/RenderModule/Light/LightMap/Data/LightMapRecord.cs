using UnityEngine;

namespace ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Data
{
    /// <summary>
    /// The light-map data of one config, kept as an asset.
    /// </summary>
    public class LightMapRecord : ScriptableObject
    {
    }
}
