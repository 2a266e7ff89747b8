/*
 * Holds an empty class: it declares no fields, methods or constructor.
 */
namespace VelteTia.Runtime.Features
{
    public class RoundedRectShape
    {
    }
}
