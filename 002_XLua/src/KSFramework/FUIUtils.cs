/*
 * Holds an empty class with no members of its own.
 */
namespace KSFramework
{
    public class FUIUtils
    {
    }
}
