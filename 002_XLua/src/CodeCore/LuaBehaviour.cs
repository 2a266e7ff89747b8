/*
 * Holds an empty class; the xLua wrapper still registers it for Lua.
 */
namespace CodeCore
{
    public class LuaBehaviour
    {
    }
}
