/*
 * An empty class: no state, no methods and no constructor of its own.
 */
namespace KSFramework
{
    public class Util
    {
    }
}
