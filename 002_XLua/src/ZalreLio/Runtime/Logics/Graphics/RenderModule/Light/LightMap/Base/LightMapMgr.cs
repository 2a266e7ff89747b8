namespace ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base
{
    /// <summary>
    /// Holds the loader through which light-map records are loaded.
    /// </summary>
    public class LightMapMgr : LightMapSingleton<LightMapMgr>
    {
        public ILightMapLoader Loader { get; private set; }

        /// <summary>
        /// A later Init replaces the loader; the other settings are not used here.
        /// </summary>
        public void Init(ILightMapLoader loader, float intensity, int maxCacheCount, bool isDebug)
        {
            Loader = loader;
        }
    }
}
