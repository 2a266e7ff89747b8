/*
 * Declares an empty class; it carries no state and defines no behaviour.
 */
namespace HotUpdate
{
    public class HotUpdateMgr
    {
    }
}
