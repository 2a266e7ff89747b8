/*
 * Declares an empty class in the scenes namespace, with no members.
 */
namespace scenes
{
    public class SceneMgrWraper
    {
    }
}
