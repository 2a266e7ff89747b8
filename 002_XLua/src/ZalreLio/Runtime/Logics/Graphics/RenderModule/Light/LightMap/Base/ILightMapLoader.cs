using System;
using ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Data;

namespace ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base
{
    /// <summary>
    /// Loads and unloads the light-map record of a config path.
    /// </summary>
    public interface ILightMapLoader
    {
        void LoadLightMapCfg(string configPath, Action<LightMapRecord> callback);

        void UnloadLightMapCfg(string configPath);
    }
}
