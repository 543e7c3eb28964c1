/*
 * Wraps a connector scene object as an Element with an orientation flag that is set once in the
 * constructor and has no setter.
 */
using UnityEngine;

public class Connector : Element
{
    bool isHorizontal;
    public Connector(GameObject connector, bool isHorizontal)
        : base(connector)
    {
        this.isHorizontal = isHorizontal;
    }

    public GameObject getConnector()
    {
        return base.getElement();
    }

    public bool isConnectorHorizontal()
    {
        return isHorizontal;
    }
}
