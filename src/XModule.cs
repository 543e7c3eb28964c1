using UnityEngine;


/**
 * This class represents the whole module. An instance of this class is created every time a module is created.
 */
public class XModule
{

    private GameObject parent;

    /*
     * The cubes within this module.
     */
    private Cube lowerLeftCorner;
    private Cube lowerRightCorner;
    private Cube upperLeftCorner;
    private Cube upperRightCorner;

    /*
     * The segments within this module.
     */
    private Segment topSegment;
    private Segment bottomSegment;
    private Segment leftSegment;
    private Segment rightSegment;
    private Segment columnSegment1;
    private Segment columnSegment2;

    /*
     * The canvases and the text within this module.
     */
    private Canvas canvasFront;
    private Canvas canvasBack;
    private GameObject textFront;
    private GameObject textBack;

    /*
     * contains the rotation angle in y-axis of this xmodule 
     * after it was auto adjusted to the parent rotation.
     */
    private float rotationAngle;

    private XModuleConfiguration configuration;

    public static string LOWER_RIGHT_CORNER_CONST = "LowerRightCorner";
    public static string UPPER_LEFT_CORNER_CONST = "UpperLeftCorner";
    public static string UPPER_RIGHT_CORNER_CONST = "UpperRightCorner";
    public static string TOP_CONST = "Top";
    public static string LOWER_LEFT_CORNER_CONST = "LowerLeftCorner";
    public static string BOTTOM_CONST = "Bottom";
    public static string LEFT_CONST = "Left";
    public static string RIGHT_CONST = "Right";
    public static string COLUMN_CONST1 = "Column1";
    public static string COLUMN_CONST2 = "Column2";
    public static string CANVAS_CONST = "Canvas";
    public static string VERTICAL_CONNECTOR_CONST = "VerticalConnector(Clone)";
    public static string HORIZONTAL_CONNECTOR_CONST = "HorizontalConnector(Clone)";

    /**
     * Creates a XModule.
     *
     * @param parent
     * @param lowerLeftCorner
     * @param lowerRightCorner
     * @param upperLeftCorner
     * @param upperRightCorner
     * @param bottomSegment
     * @param topSegment
     * @param leftSegment
     * @param rightSegment
     * @param canvasFront
     * @param canvasBack
     * @param textFront
     * @param textBack
     * @param rotationAngle
     * @param configuration
     */
    public XModule(GameObject parent, Cube lowerLeftCorner, Cube lowerRightCorner, Cube upperLeftCorner, Cube upperRightCorner,
        Segment bottomSegment, Segment topSegment, Segment leftSegment, Segment rightSegment,
        Canvas canvasFront, Canvas canvasBack, GameObject textFront, GameObject textBack, float rotationAngle, XModuleConfiguration configuration)
    {			

        this.rotationAngle = rotationAngle;
        this.parent = parent;
        this.lowerLeftCorner = lowerLeftCorner;
        this.lowerRightCorner = lowerRightCorner;
        this.upperLeftCorner = upperLeftCorner;
        this.upperRightCorner = upperRightCorner;
        this.topSegment = topSegment;
        this.bottomSegment = bottomSegment;
        this.leftSegment = leftSegment;
        this.rightSegment = rightSegment;
        this.columnSegment1 = null;
        this.columnSegment2 = null;
        this.canvasFront = canvasFront;
        this.canvasBack = canvasBack;
        this.textFront = textFront;
        this.textBack = textBack;
        this.configuration = configuration;
    }

    /**
     * Returns the X and Y coordinate of the XModuleConfiguration.
     *
     * @return
     */
    public ObjectCoordinate getObjectCoordinate()
    {
        return configuration.getObjectCoordinate();
    }

    /**
     * Returns the unique XModule id.
     *
     * @return
     */
    public string getID()
    {
        return configuration.getID();
    }

    /**
     * Returns the XModule parent id.
     *
     * @return
     */
    public string getXMOParentID()
    {
        return configuration.getXMOParentID();
    }

    /**
     * Returns the parent of this XModule.
     *
     * @return
     */
    public GameObject getParent()
    {
        return parent;
    }

    /**
     * Returns the RenderingParent of this XModule.
     *
     * @return
     */
    public GameObject getRenderingParent()
    {
        return parent;
    }

    /**
     * @return Returns the lowerLeftCube.
     */
    public Cube getLowerLeftCube()
    {
        return lowerLeftCorner;
    }

    /**
     * @return Returns the lowerRightCube.
     */
    public Cube getLowerRightCube()
    {
        return lowerRightCorner;
    }

    /**
     * @return Returns the upperLeftCube.
     */
    public Cube getUpperLeftCube()
    {
        return upperLeftCorner;
    }

    /**
     * @return Returns the upperRightCube.
     */
    public Cube getUpperRightCube()
    {
        return upperRightCorner;
    }

    /**
     * @return Returns the topSegment.
     */
    public Segment getTopSegment()
    {
        return topSegment;
    }

    /**
     * @return Returns the bottomSegment.
     */
    public Segment getBottomSegment()
    {
        return bottomSegment;
    }

    /**
     * @return Returns the leftSegment.
     */
    public Segment getLeftSegment()
    {
        return leftSegment;
    }

    /**
     * @return Returns the rightSegment.
     */
    public Segment getRightSegment()
    {
        return rightSegment;
    }

    /**
     * @return Returns the canvasFront.
     */
    public Canvas getCanvasFront()
    {
        return canvasFront;
    }

    /**
     * @param canvasFront
     *            The canvasFront to set.
     */
    public void setCanvasFront(Canvas canvasFront)
    {
        this.canvasFront = canvasFront;
    }

    /**
     * @return Returns the canvasBack.
     */
    public Canvas getCanvasBack()
    {
        return canvasBack;
    }

    /**
     * @param canvasBack
     *            The canvasBack to set.
     */
    public void setCanvasBack(Canvas canvasBack)
    {
        this.canvasBack = canvasBack;
    }

    /**
     * @return Returns the textFront.
     */
    public GameObject get3DTextFront()
    {
        return textFront;
    }

    /**
     * @return Returns the textBack.
     */
    public GameObject get3DTextBack()
    {
        return textBack;
    }

    /**
     * @return Returns the rotationAngle.
     */
    public float getRotationAngle()
    {
        return rotationAngle;
    }

    /**
     * @return Returns the XModuleConfiguration.
     */
    public XModuleConfiguration getConfiguration()
    {
        return configuration;
    }

    /**
     * @param column The column to set.
     */
    public void setColumnSegment1(Segment column)
    {
        this.columnSegment1 = column;
    }

    /**
     * @param column The column to set.
     */
    public void setColumnSegment2(Segment column)
    {
        this.columnSegment2 = column;
    }

    /**
     * @return Returns the columnSegment1.
     */
    public Segment getColumnSegment1()
    {
        return columnSegment1;
    }

    /**
     * @return Returns the columnSegment2.
     */
    public Segment getColumnSegment2()
    {
        return columnSegment2;
    }

    /**
     * Destroys all objects contained in the column segments of the
     * XModule. Replaces the column segments with empty segments.
     */
    public void clearColumnSegments()
    {
        if (columnSegment1 != null)
        {
            columnSegment1.destroyObjects();
            columnSegment1 = new Segment();
        }
        if (columnSegment2 != null)
        {
            columnSegment2.destroyObjects();
            columnSegment2 = new Segment();
        }
    }

    /**
     * Adds a top child to this xmodules configuration.
     * @param xmoID
     */
    public void addTopChild(string xmoID)
    {
        configuration.addTopChild(xmoID);
    }

    /**
     * Removes a child from this xmodules configuration children.
     * @param xmoID
     */
    public void removeChild(string xmoID)
    {
        configuration.removeTopChild(xmoID);
    }

    /**
     * Makes canvas and text invisible.
     */
    public void removeCanvas()
    {
        if (canvasFront != null)
        {
            canvasFront.setVisible(false);
        }
        if (canvasBack != null)
        {
            canvasBack.setVisible(false);
        }

        if ((textBack != null))
        {
            textBack.transform.renderer.enabled = false;
        }
        if ((textFront))
        {
            textFront.transform.renderer.enabled = false;
        }

        configuration.setHasCanvasElement(false);
    }

    /**
     * Makes canvas and text visible.
     */
    public void addCanvas()
    {
        if (canvasFront != null)
        {
            canvasFront.setVisible(true);
        }
        if (canvasBack != null)
        {
            canvasBack.setVisible(true);
        }

        if ((textBack != null))
        {
            textBack.transform.renderer.enabled = true;
        }
        if ((textFront))
        {
            textFront.transform.renderer.enabled = true;
        }

        configuration.setHasCanvasElement(true);
    }


    /**
     * Makes bottom element visible.
     */
    public void addBottom()
    {
        if (bottomSegment != null)
        {
            for (int i = 0; i < bottomSegment.getNumberOfModules(); i++)
            {
                bottomSegment.getModules()[i].setVisible(true);
            }
            for (int i = 0; i < bottomSegment.getNumberOfConnectors(); i++)
            {
                bottomSegment.getConnectors()[i].setVisible(true);
            }
            for (int i = 0; i < bottomSegment.getNumberOfCubes(); i++)
            {
                bottomSegment.getCubes()[i].setVisible(true);
            }
        }
        configuration.setHasBottomElement(true);
    }

    /**
     * Makes bottom element invisible.
     */
    public void removeBottom()
    {
        if (bottomSegment != null)
        {
            for (int i = 0; i < bottomSegment.getNumberOfModules(); i++)
            {
                bottomSegment.getModules()[i].setVisible(false);
            }
            for (int i = 0; i < bottomSegment.getNumberOfConnectors(); i++)
            {
                bottomSegment.getConnectors()[i].setVisible(false);
            }
            for (int i = 0; i < bottomSegment.getNumberOfCubes(); i++)
            {
                bottomSegment.getCubes()[i].setVisible(false);
            }
        }
        configuration.setHasBottomElement(false);
    }
}
