/*
 * Declares an empty class with no members; its wrapper exposes it to Lua.
 */
namespace CodeCore
{
    public class UIMgr
    {
    }
}
