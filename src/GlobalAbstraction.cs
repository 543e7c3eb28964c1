using System.Collections;

/**
 * The model of the sketch and its state: the XModules, the selected XModule,
 * the application mode and the module that holds the mouse drag.
 */
public class GlobalAbstraction
{
    public enum ApplicationMode { Sketch, Render };

    public static GlobalAbstraction instance = new GlobalAbstraction();

    /*
     * The product models instantiated by the rendition.
     */
    private static ArrayList renderedObjectsList = new ArrayList();

    private ArrayList xmodules = new ArrayList();
    private string selectedObjectID;
    private ApplicationMode applicationMode = ApplicationMode.Sketch;
    private bool building = false;
    private MouseDragUtil.MouseDragModule mouseDragModule = MouseDragUtil.MouseDragModule.None;

    /**
     * @return the product models instantiated by the rendition.
     */
    public static ArrayList getRenderedObjectsList()
    {
        return renderedObjectsList;
    }

    /**
     * Returns the XModule with the given id, or null.
     */
    public XModule getObjectFromModel(string ID)
    {
        foreach (XModule xmodule in xmodules)
        {
            if (xmodule.getID().Equals(ID))
                return xmodule;
        }
        return null;
    }

    /**
     * @return all XModules, in the order they were added.
     */
    public XModule[] getAllXModules()
    {
        return (XModule[])xmodules.ToArray(typeof(XModule));
    }

    /**
     * Adds the XModule, in place of the one with the same id if any.
     */
    public void addXModule(XModule xmodule)
    {
        XModule old = getObjectFromModel(xmodule.getID());
        if (old != null)
        {
            xmodules[xmodules.IndexOf(old)] = xmodule;
        }
        else
        {
            xmodules.Add(xmodule);
        }
    }

    public void setSelectedObject(string ID)
    {
        selectedObjectID = ID;
    }

    /**
     * @return the selected XModule, or null.
     */
    public XModule getSelectedObject()
    {
        return getObjectFromModel(selectedObjectID);
    }

    public void clearSelectedObject()
    {
        selectedObjectID = null;
    }

    public bool isSelected(string ID)
    {
        return ID.Equals(selectedObjectID);
    }

    public ApplicationMode getApplicationMode()
    {
        return applicationMode;
    }

    public void setApplicationMode(ApplicationMode applicationMode)
    {
        this.applicationMode = applicationMode;
    }

    public bool isSketchMode()
    {
        return applicationMode == ApplicationMode.Sketch;
    }

    /**
     * @return true while the XModules are being built.
     */
    public bool isBuilding()
    {
        return building;
    }

    public void setBuilding(bool building)
    {
        this.building = building;
    }

    public MouseDragUtil.MouseDragModule getMouseDragModule()
    {
        return mouseDragModule;
    }

    public void setMouseDragModule(MouseDragUtil.MouseDragModule mouseDragModule)
    {
        this.mouseDragModule = mouseDragModule;
    }
}
