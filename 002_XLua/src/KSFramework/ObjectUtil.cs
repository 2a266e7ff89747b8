/*
 * Declares an empty class with no fields, methods or constructor.
 */
namespace KSFramework
{
    public class ObjectUtil
    {
    }
}
