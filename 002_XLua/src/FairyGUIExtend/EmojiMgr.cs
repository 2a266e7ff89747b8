/*
 * Declares an empty class that holds no state and defines no methods.
 */
namespace FairyGUIExtend
{
    public class EmojiMgr
    {
    }
}
