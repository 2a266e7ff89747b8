// Stand-in for FairyGUI's display and event layer (events, display objects, text, textures, fonts, stage
// components): the types the bindings register; no file calls a member of them.
using UnityEngine;

namespace FairyGUI
{
    public class EventDispatcher
    {
    }

    public class EventContext
    {
    }

    public class EventListener
    {
    }

    public class InputEvent
    {
    }

    public class LongPressGesture : EventDispatcher
    {
    }

    public class PinchGesture : EventDispatcher
    {
    }

    public class DisplayObject : EventDispatcher
    {
    }

    public class Container : DisplayObject
    {
    }

    public class Stage : Container
    {
    }

    public class Image : DisplayObject
    {
    }

    public class GoWrapper : DisplayObject
    {
    }

    public class TextField : DisplayObject
    {
    }

    public class InputTextField : TextField
    {
    }

    public class TextFormat
    {
    }

    public class NTexture
    {
    }

    public class BaseFont
    {
    }

    public class DynamicFont : BaseFont
    {
    }

    public class FontManager
    {
    }

    public class StageCamera : MonoBehaviour
    {
    }

    public class UIContentScaler : MonoBehaviour
    {
    }

    public class UIPanel : MonoBehaviour
    {
    }

    public class UIPainter : MonoBehaviour
    {
    }
}
