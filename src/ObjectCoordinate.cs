using UnityEngine;

/**
 * The points that a XModule is drawn by.
 */
public class ObjectCoordinate
{
    private Vector3 startingPoint;
    private Vector3 widthPoint;
    private Vector3 heightPoint;

    /**
     * Creates a new ObjectCoordinate.
     *
     * @param startingPoint The lower left point, on the floor.
     * @param widthPoint The lower right point.
     * @param heightPoint The upper right point.
     */
    public ObjectCoordinate(Vector3 startingPoint, Vector3 widthPoint, Vector3 heightPoint)
    {
        this.startingPoint = startingPoint;
        this.widthPoint = widthPoint;
        this.heightPoint = heightPoint;
    }

    /**
     * @return Returns the startingPoint.
     */
    public Vector3 getStartingPoint()
    {
        return startingPoint;
    }

    /**
     * @return Returns the widthPoint.
     */
    public Vector3 getWidthPoint()
    {
        return widthPoint;
    }

    /**
     * @return Returns the heightPoint.
     */
    public Vector3 getHeightPoint()
    {
        return heightPoint;
    }

    /**
     * Returns the width and, unless height is Vector3.zero, the height of the points,
     * in cm or for US measures in inches.
     */
    public static string getDimensionsAsString(Vector3 starting, Vector3 width, Vector3 height)
    {
        string text = "Width: " + getLengthAsString(starting, width);
        if (height != Vector3.zero)
        {
            text += "\nHeight: " + getLengthAsString(width, height);
        }
        return text;
    }

    private static string getLengthAsString(Vector3 from, Vector3 to)
    {
        float d = Mathf.Round(Vector3.Distance(from, to) * 10);
        if (StartupWizard.us)
        {
            return Mathf.Round(d / Configuration.US_MEASURES_CONSTANT) + "\"";
        }
        return d + " cm";
    }
}
