// Stand-in for the engine's Light: colour, intensity and shadow strength as stored values; nothing is lit.
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
        public Color color = Color.white;

        public float intensity = 1f;

        public float shadowStrength = 1f;
    }
}
