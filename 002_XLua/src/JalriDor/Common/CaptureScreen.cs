/*
 * Holds an empty class with no members of any kind.
 */
namespace JalriDor.Common
{
    public class CaptureScreen
    {
    }
}
