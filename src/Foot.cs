/*
 * Wraps a foot scene object as an Element together with a Configuration.Footsize that is fixed at
 * construction.
 */
using UnityEngine;

public class Foot : Element
{
    Configuration.Footsize footsize;

    public Foot(GameObject foot, Configuration.Footsize footsize)
        : base(foot)
    {
        this.footsize = footsize;
    }

    public GameObject getFoot()
    {
        return base.getElement();
    }

    public Configuration.Footsize getFootSize()
    {
        return footsize;
    }
}
