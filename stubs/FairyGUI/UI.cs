// Stand-in for FairyGUI's UI object layer (GObject and its kinds, packages, windows, relations, transitions,
// tweens, timers, paths): the types the bindings register; no file calls a member of them.
namespace FairyGUI
{
    /// <summary>
    /// Each class here is empty, while FairyGUI's GObject, GComponent, Window and the rest carry
    /// properties, methods and events; code using those members won't compile against these.
    /// </summary>
    public class GObject : EventDispatcher
    {
    }

    public class GGraph : GObject
    {
    }

    public class GGroup : GObject
    {
    }

    public class GImage : GObject
    {
    }

    public class GLoader : GObject
    {
    }

    public class GMovieClip : GObject
    {
    }

    public class GTextField : GObject
    {
    }

    public class GRichTextField : GTextField
    {
    }

    public class GTextInput : GTextField
    {
    }

    public class GComponent : GObject
    {
    }

    public class GList : GComponent
    {
    }

    public class GRoot : GComponent
    {
    }

    public class GLabel : GComponent
    {
    }

    public class GButton : GComponent
    {
    }

    public class GComboBox : GComponent
    {
    }

    public class GProgressBar : GComponent
    {
    }

    public class GSlider : GComponent
    {
    }

    public class Window : GComponent
    {
    }

    public class Controller : EventDispatcher
    {
    }

    public class PopupMenu : EventDispatcher
    {
    }

    public class ScrollPane : EventDispatcher
    {
    }

    public class Transition
    {
    }

    public class UIPackage
    {
    }

    public class GObjectPool
    {
    }

    public class Relations
    {
    }

    public class UIObjectFactory
    {
    }

    public class DragDropManager
    {
    }

    public class TypingEffect
    {
    }

    public class Timers
    {
    }

    public static class GTween
    {
    }

    public class GTweener
    {
    }

    public class TweenValue
    {
    }

    public class GPath
    {
    }
}
