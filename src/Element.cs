/*
 * Base wrapper that pairs a Unity GameObject with a numeric ID and a visibility flag; subclasses
 * add typed getters over the same object.
 */
using UnityEngine;


public class Element
{
    protected long id;
    protected GameObject element;
    protected bool visible;
    public Element(GameObject element)
    {
        this.element = element;
        visible = true;
        // CompareID matches two wrappers by this generated ID, not by object reference.
        this.id = IDGenerator.getNext();
    }

    public GameObject getElement()
    {
        return element;
    }

    public bool isVisible()
    {
        return visible;
    }

    public void setVisible(bool visible)
    {
        this.visible = visible;
        element.SetActive(visible);
        // Visits only direct children, by index from zero to the child count captured in i;
        // grandchildren are not visited.
        for (int i = element.transform.childCount, j = 0; j < i; j++)
        {
            element.transform.GetChild(j).gameObject.SetActive(visible);
        }
    }

    public bool isRendererEnabled()
    {
        // Reads the object's renderer directly, so it can differ from the visible flag.
        return element.renderer.enabled;
    }

    public long getID()
    {
        return this.id;
    }

    public bool CompareID(Element element)
    {
        return this.id == element.getID();
    }
}
