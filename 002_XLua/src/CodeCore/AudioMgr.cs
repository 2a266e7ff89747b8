/*
 * Declares an empty class, registered for Lua by its xLua wrapper.
 */
namespace CodeCore
{
    public class AudioMgr
    {
    }
}
