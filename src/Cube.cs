/*
 * Wraps a cube scene object that can carry one Foot; hasFoot reports whether one has been set.
 */
using UnityEngine;

public class Cube : Element
{
    Foot foot;

    public Cube(GameObject cube)
        : base(cube)
    {

    }

    public GameObject getCube()
    {
        return base.getElement();
    }

    public void setFoot(Foot foot)
    {
        this.foot = foot;
        // Copies the cube's rotation to the foot once, when the foot is attached.
        foot.getElement().transform.rotation = base.element.transform.rotation;
    }

    public Foot getFoot()
    {
        return foot;
    }

    public bool hasFoot()
    {
        return foot != null;
    }
}
