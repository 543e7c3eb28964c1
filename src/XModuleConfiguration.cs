using UnityEngine;
using System;
using System.Collections;

/**
 * This class is used for configuration of the visualization.
 */
public class XModuleConfiguration
{
    /*
     * XMO specific
     */
    private string ID;
    private string xmoParentID;

    private ArrayList topChildren;
    private ObjectCoordinate objectCoordinate;

    private bool hasBottom;
    private bool hasCanvas;

    private string textFrontID;
    private string textBackID;

    private string frontCanvasImagePath;
    private string backCanvasImagePath;

    /*
     * Used for automatic connector positioning
     */
    private Vector3[] bottomConnectorPositions = new Vector3[0];
    private Vector3[] topConnectorPositions = new Vector3[0];
    private Vector3[] rightConnectorPositions = new Vector3[0];
    private Vector3[] leftConnectorPositions = new Vector3[0];
    private Vector3[] column1ConnectorPositions = new Vector3[0];
    private Vector3[] column2ConnectorPositions = new Vector3[0];

    /*
     * This is used to generate unique id's for each XModule.
     * The id's are needed for building the visualization tree.
     */
    private static int IDGenerator = 0;


    /**
     * Creates a new XModuleConfiguration.
     * 
     * @param ObjectCoordinate
     */
    public XModuleConfiguration(ObjectCoordinate objectCoordinate)
    {
        this.objectCoordinate = objectCoordinate;
        this.ID = "" + IDGenerator++;
        this.xmoParentID = null;
        this.hasBottom = true;
        this.hasCanvas = true;
        this.topChildren = new ArrayList();
    }

    /**
     * Creates a new XModuleConfiguration.
     * 
     * @param ObjectCoordinate
     * @param ID
     * @param xmoParentID
     * @param frontCanvasImagePath
     * @param backCanvasImagePath
     */
    public XModuleConfiguration(ObjectCoordinate objectCoordinate, string ID, string xmoParentID, string frontCanvasImagePath, string backCanvasImagePath)
    {
        this.objectCoordinate = objectCoordinate;
        /*
         * If no ID is given then generate it.
         */
        if (ID == null)
        {
            this.ID = "" + IDGenerator++;
        }
        else
        {
            this.ID = ID;
        }
        this.xmoParentID = xmoParentID;
        this.hasBottom = true;
        this.hasCanvas = true;
        this.topChildren = new ArrayList();
        this.frontCanvasImagePath = frontCanvasImagePath;
        this.backCanvasImagePath = backCanvasImagePath;
    }

    /**
     * Creates a new XModuleConfiguration.
     * 
     * @param ObjectCoordinate
     * @param xmoParentID
     * @param frontCanvasImagePath
     * @param backCanvasImagePath
     */
    public XModuleConfiguration(ObjectCoordinate objectCoordinate, string xmoParentID, string frontCanvasImagePath, string backCanvasImagePath)
    {
        this.objectCoordinate = objectCoordinate;
        this.ID = "" + IDGenerator++;
        this.xmoParentID = xmoParentID;
        this.hasBottom = true;
        this.hasCanvas = true;
        this.topChildren = new ArrayList();
        this.frontCanvasImagePath = frontCanvasImagePath;
        this.backCanvasImagePath = backCanvasImagePath;
    }

    /**
     * Returns the ObjectCoordinate of this XModuleConfiguration.
     * 
     * @return ObjectCoordinate
     */
    public ObjectCoordinate getObjectCoordinate()
    {
        return objectCoordinate;
    }

    /**
     * Returns the unique XModuleConfiguration ID.
     * 
     * @return ID
     */
    public string getID()
    {
        return ID;
    }

    /**
     * Returns the XMO parent ID.
     * 
     * @return xmoParentID
     */
    public string getXMOParentID()
    {
        return xmoParentID;
    }

    /**
     *  Sets the top children XModuleConfigurations.
     * 
     *  @param topChildren
     */
    public void setTopChildren(ArrayList topChildren)
    {
        this.topChildren = topChildren;
    }
    /**
     *  Remove the child from top children.
     * 
     *  @param xmoID
     */
    public void removeTopChild(string xmoID)
    {
        if (topChildren.Contains(xmoID))
        {
            topChildren.Remove(xmoID);
        }
    }
    /**
     *  Add a top child to topChildren list.
     * 
     *  @param xmoID
     */
    public void addTopChild(string xmoID)
    {
        topChildren.Add(xmoID);
    }
    /**
     *  Gets the top children XModuleConfigurations.
     * 
     *  @return topChildren
     */
    public ArrayList getTopChildren()
    {
        return topChildren;
    }

    /**
     * @return Returns true if this module has a bottom element, otherwise false.
     */
    public bool hasBottomElement()
    {
        return hasBottom;
    }

    /**
     * Sets the boolean indicating whether or not this module has a bottom element.
     * 
     * @param hasBottom The hasBottom Boolean.
     */
    public void setHasBottomElement(bool hasBottom)
    {
        this.hasBottom = hasBottom;
    }

    /**
     * @return Returns true if this module has a canvas, otherwise false.
     */
    public bool hasCanvasElement()
    {
        return hasCanvas;
    }

    /**
     * Sets the boolean indicating whether or not this module has a canvas.
     * 
     * @param hasCanvas The hasCanvas Boolean.
     */
    public void setHasCanvasElement(bool hasCanvas)
    {
        this.hasCanvas = hasCanvas;
    }

    /**
     * Sets the bottom connector positions. For bottom-up layout.
     * 
     * @param bottomConnectorPositions
     */
    public void setBottomConnectorPositions(Vector3[] bottomConnectorPositions)
    {
        this.bottomConnectorPositions = bottomConnectorPositions;
    }

    /**
     * Returns the bottom connector positions. For bottom-up layout.
     * 
     * @return bottomConnectorPositions
     */
    public Vector3[] getBottomConnectorPositions()
    {
        return bottomConnectorPositions;
    }

    /**
     * Sets the top connector positions. For bottom-up layout.
     * 
     * @param topConnectorPositions
     */
    public void setTopConnectorPositions(Vector3[] topConnectorPositions)
    {
        this.topConnectorPositions = topConnectorPositions;
    }

    /**
     * Returns the top connector positions. For bottom-up layout.
     * 
     * @return topConnectorPositions
     */
    public Vector3[] getTopConnectorPositions()
    {
        return topConnectorPositions;
    }

    /**
     * Sets the right connector positions.
     * 
     * @param rightConnectorPositions
     */
    public void setRightConnectorPositions(Vector3[] rightConnectorPositions)
    {
        this.rightConnectorPositions = rightConnectorPositions;
    }

    /**
     * Returns the right connector positions.
     * 
     * @return rightConnectorPositions
     */
    public Vector3[] getRightConnectorPositions()
    {
        return rightConnectorPositions;
    }

    /**
     * Sets the left connector positions.
     * 
     * @param leftConnectorPositions
     */
    public void setLeftConnectorPositions(Vector3[] leftConnectorPositions)
    {
        this.leftConnectorPositions = leftConnectorPositions;
    }

    /**
     * Returns the left connector positions.
     * 
     * @return leftConnectorPositions
     */
    public Vector3[] getLeftConnectorPositions()
    {
        return leftConnectorPositions;
    }

    /**
     * Sets the column 1 connector positions.
     *  
     * @param columnConnectorPositions
     */
    public void setColumn1ConnectorPositions(Vector3[] columnConnectorPositions)
    {
        this.column1ConnectorPositions = columnConnectorPositions;
    }

    /**
     * Sets the column 2 connector positions.
     *  
     * @param columnConnectorPositions
     */
    public void setColumn2ConnectorPositions(Vector3[] columnConnectorPositions)
    {
        this.column2ConnectorPositions = columnConnectorPositions;
    }

    /**
     * Returns the column 1 connector positions.
     * 
     * @return column1ConnectorPositions
     */
    public Vector3[] getColumn1ConnectorPositions()
    {
        return column1ConnectorPositions;
    }

    /**
     * Returns the column 2 connector positions.
     * 
     * @return column2ConnectorPositions
     */
    public Vector3[] getColumn2ConnectorPositions()
    {
        return column2ConnectorPositions;
    }

    /**
     * Sets all connector positions to empty arrays.
     */
    public void clearConnectorPositions()
    {
        this.bottomConnectorPositions = new Vector3[0];
        this.topConnectorPositions = new Vector3[0];
        this.rightConnectorPositions = new Vector3[0];
        this.leftConnectorPositions = new Vector3[0];
        this.column1ConnectorPositions = new Vector3[0];
        this.column2ConnectorPositions = new Vector3[0];
    }

    /**
     * Sets the column connector positions to empty arrays.
     */
    public void clearColumnConnectorPositions()
    {
        this.column1ConnectorPositions = new Vector3[0];
        this.column2ConnectorPositions = new Vector3[0];
    }

    /**
     * Gets the textFrontID.
     * 
     * @return textFrontID
     */
    public string getTextFrontID()
    {
        return textFrontID;
    }

    /**
     * Sets the textFrontID.
     * @param textFrontID
     */
    public void setTextFrontID(string textFrontID)
    {
        this.textFrontID = textFrontID;
    }

    /**
     * Gets the textBackID.
     * 
     * @return textBackID
     */
    public string getTextBackID()
    {
        return textBackID;
    }

    /**
     * Sets the textBackID.
     * @param textBackID
     */
    public void setTextBackID(string textBackID)
    {
        this.textBackID = textBackID;
    }

    /**
     * Sets the Front canvasImagePath.
     */
    public void setFrontCanvasImagePath(string frontCanvasImagePath)
    {
        this.frontCanvasImagePath = frontCanvasImagePath;
    }

    /**
     * @return Returns the Front canvasImagePath.
     */
    public string getFrontCanvasImagePath()
    {
        return frontCanvasImagePath;
    }

    /**
     * Sets the Back canvasImagePath.
     */
    public void setBackCanvasImagePath(string backCanvasImagePath)
    {
        this.backCanvasImagePath = backCanvasImagePath;
    }

    /**
     * @return Returns the Back canvasImagePath.
     */
    public string getBackCanvasImagePath()
    {
        return backCanvasImagePath;
    }

}
