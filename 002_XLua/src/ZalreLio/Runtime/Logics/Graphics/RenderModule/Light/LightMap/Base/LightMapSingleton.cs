using ZalreLio.Runtime.Utils;

namespace ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base
{
    /// <summary>
    /// One shared T for the light-map module, created on first read.
    /// </summary>
    public class LightMapSingleton<T> : Singleton<T> where T : new()
    {
    }
}
