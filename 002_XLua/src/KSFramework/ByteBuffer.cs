/*
 * An empty class: it declares no members, so it holds no data.
 */
namespace KSFramework
{
    public class ByteBuffer
    {
    }
}
