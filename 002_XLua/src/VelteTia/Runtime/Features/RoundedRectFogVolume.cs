/*
 * Declares an empty class with no members, holding no state or behaviour.
 */
namespace VelteTia.Runtime.Features
{
    public class RoundedRectFogVolume
    {
    }
}
