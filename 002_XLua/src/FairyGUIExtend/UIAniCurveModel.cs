/*
 * Holds an empty class with no fields, properties, methods or constructor.
 */
namespace FairyGUIExtend
{
    public class UIAniCurveModel
    {
    }
}
