namespace ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base
{
    /// <summary>
    /// One shared T, created on first read.
    /// </summary>
    public class LightMapSingleton<T> where T : class, new()
    {
        private static T _instance;

        public static T Instance => _instance ??= new T();
    }
}
