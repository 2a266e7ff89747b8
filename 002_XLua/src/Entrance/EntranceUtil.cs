/*
 * Declares an empty class: no fields, methods or constructor of its own.
 */
namespace Entrance
{
    public class EntranceUtil
    {
    }
}
