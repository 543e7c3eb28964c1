using UnityEngine;
using System;


/**
 * Class for groupping modules to XModule.
 */
public class Segment  
{

    private Module[] modules;
    private Connector[] connectors;
    private Cube[] cubes;

    private string typeOfSegment;


    /**
     * Creates an empty Segment.
     */
    public Segment()
    {
        this.modules = new Module[0];
        this.connectors = new Connector[0];
        this.cubes = new Cube[0];
    }

    /**
     * Initializes a new Segment.
     *
     * @param modules   Modules of this segment.
     * @param connectors Connectors of this segment.
     * @param cubes Cubes of this segment.
     */
    public Segment(Module[] modules, Connector[] connectors, Cube[] cubes, string typeOfSegment)
    {
        if (modules == null || modules.Length < 1)
        {
            throw new Exception("Invalid Segment. No modules supplied");
        }

        this.modules = modules;
        this.connectors = (connectors) != null ? connectors : new Connector[0];
        this.cubes = (cubes) != null ? cubes : new Cube[0];

        this.typeOfSegment = typeOfSegment;
    }

    /**
     * Returns the modules of this segment.
     *
     * @return a array containing modules of this segment.
     */
    public Module[] getModules()
    {
        return modules;
    }

    /**
         * @return the number of modules.
         */
    public int getNumberOfModules()
    {
        return modules.Length;
    }

    /**
     * Returns the connectors of this segment.
     *
     * @return a array containing connectors of this segment.
     */
    public Connector[] getConnectors()
    {
        return connectors;
    }

    /**
        * @return the number of connectors.
        */
    public int getNumberOfConnectors()
    {
        return connectors.Length;
    }

    /**
     * Returns the cubes of this segment.
     *
     * @return a array containing cubes of this segment.
     */
    public Cube[] getCubes()
    {
        return cubes;
    }

    /**
     * @return the number of cubes.
     */
    public int getNumberOfCubes()
    {
        return cubes.Length;
    }

    /**
     * Destroys all GameObjects contained in this Segment.
     */
    public void destroyObjects()
    {
        destroyGameObjects(modules);
        destroyGameObjects(connectors);
        destroyGameObjects(cubes);
    }


    /**
         * Destroys all GameObjects contained in the Element objects.
         *
         * @param elements
         */
    private void destroyGameObjects(Element[] elements)
    {
        if (elements != null)
        {
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] != null)
                {
                    UnityEngine.Object.Destroy(elements[i].getElement());
                }
            }
        }
    }

    /**
         * Sets the color of all Modules and Cubes contained in this module to the
         * specified value.
         *
         * @param c The color value.
         */
    public void setColor(Color color)
    {
        if (modules != null)
        {
            for (int i = 0; i < modules.Length; i++)
            {
                modules[i].getModule().transform.renderer.material.color = color;
            }
        }

        if (cubes != null)
        {
            for (int i = 0; i < cubes.Length; i++)
            {
                cubes[i].getCube().transform.renderer.material.color = color;
            }
        }
    }

    /**
     * Enables or disables all renderers of this segment.
     *
     * @param enable
     */
    public void enableRenderer(bool enable)
    {
        for (int i = 0; i < modules.Length; i++)
        {
            modules[i].getModule().renderer.enabled = enable;
        }

        for (int i = 0; i < connectors.Length; i++)
        {
            connectors[i].getConnector().renderer.enabled = enable;
        }

        for (int i = 0; i < cubes.Length; i++)
        {
            cubes[i].getCube().renderer.enabled = enable;
        }
    }

    /**
     * Sets all Modules visible.
     *
     * @param visible Boolean true indicates that the Module is visible.
     */
    public void setVisible(bool visible)
    {
        ElementHelper.setVisible(this.getModules(), visible);
        ElementHelper.setVisible(this.getCubes(), visible);
        ElementHelper.setVisible(this.getConnectors(), visible);
    }

    /**
     * Returns whether this segment contains the specified module.
     *
     * @param module The module.
     * @return
     */
    public bool contains(Module module)
    {
        for (int i = 0; i < modules.Length; i++)
        {
            if (modules[i].CompareID(module))
                return true;
        }
        return false;
    }

    /**
     * Returns the positions of the connectors
     * 	
     * @return an array containing the positions of the connectors
     */
    public Vector3[] getConnectorPositions()
    {
        System.Collections.ArrayList list = new System.Collections.ArrayList();

        for (int i = 0; i < connectors.Length; i++)
        {
            list.Add(connectors[i].getElement().transform.localPosition);
        }

        return list.Count == 0 ? null : (Vector3[])list.ToArray(typeof(Vector3));
    }

    /**
     * @return Returns the typeOfSegment.
     */
    public string getTypeOfSegment()
    {
        return typeOfSegment;
    }
}
