/*
 * Declares an empty class that defines no fields or methods.
 */
namespace KSFramework
{
    public class ChatViewAdaptMobileKeyBoard
    {
    }
}
