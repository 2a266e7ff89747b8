/*
 * An empty class with no members, registered for Lua by a wrapper.
 */
namespace CodeCore
{
    public class FUIController
    {
    }
}
