/**
 * Lets one module at a time hold a mouse drag.
 */
public class MouseDragUtil
{
    public enum MouseDragModule { None, TranslateScene };

    /**
     * Returns whether another module holds the mouse drag.
     *
     * @param module The module that wants to drag.
     * @return true if the drag is held by a module other than the given one.
     */
    public static bool filterMouseDrag(MouseDragModule module)
    {
        MouseDragModule holder = GlobalAbstraction.instance.getMouseDragModule();
        return holder != MouseDragModule.None && holder != module;
    }
}
