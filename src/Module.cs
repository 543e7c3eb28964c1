/*
 * Wraps a module scene object as an Element.
 */
using UnityEngine;

public class Module : Element
{
    public Module(GameObject module)
        : base(module)
    {

    }
    public GameObject getModule()
    {
        return base.getElement();
    }

    public bool isHorizontal()
    {
        // Uses local scale only: x 2 and y 1 give true, while equal scales give false.
        return base.element.transform.localScale.x > base.element.transform.localScale.y;
    }
}
