/*
 * Builds the scene objects of one XModule from its XModuleConfiguration and stores the result in
 * the shared model. createXModule takes the width and height as distances between the coordinate's
 * points, hangs every part under one parent GameObject at the starting point, and then turns that
 * parent, so all parts keep their local layout. The finished XModule goes to GlobalAbstraction,
 * which replaces any module with the same id. A top child reads its parent's rotation from that
 * model, so the parent has to be added first.
 */
using UnityEngine;
using System.Collections;

/**
 * Builds XModules from their configurations and helps the scripts with them.
 */
public class XModuleUtils
{
    /**
     * Has the selection scripts of the XModule update their colors.
     */
    public static void refreshColors(XModule xmodule)
    {
        // BroadcastMessage reaches the scripts on the parent and on every part under it, so each
        // part that has an updateColors method recolours itself.
        xmodule.getParent().BroadcastMessage("updateColors");
    }

    /**
     * @return the visible corner cubes of the XModule.
     */
    public static ArrayList getCubesAsList(XModule xmodule)
    {
        ArrayList cubes = new ArrayList();
        ElementHelper.AddElementsToList(cubes, new Element[] { xmodule.getLowerLeftCube(), xmodule.getLowerRightCube(), xmodule.getUpperLeftCube(), xmodule.getUpperRightCube() });
        return cubes;
    }

    /**
     * Builds the GameObjects of a XModule from its configuration and adds the XModule to the model.
     * The parts are laid along the parent's x (width) and y (height); then the parent is turned about
     * the starting point by the rotation angle, the one of its parent XModule for a top child.
     *
     * @param configuration
     * @return the new XModule.
     */
    public static XModule createXModule(XModuleConfiguration configuration)
    {
        ObjectCoordinate coordinate = configuration.getObjectCoordinate();
        Vector3 start = coordinate.getStartingPoint();
        // The edge of each corner cube, which is also the thickness of the frame. The width runs
        // from start to widthPoint and the height from widthPoint to heightPoint: start (0,0,0),
        // widthPoint (30,0,0), heightPoint (30,20,0) give width 30 and height 20.
        float cube = Configuration.CURRENT_MODULE_SIZE / 10;
        float width = Vector3.Distance(start, coordinate.getWidthPoint());
        float height = Vector3.Distance(coordinate.getWidthPoint(), coordinate.getHeightPoint());

        GameObject parent = new GameObject(configuration.getID());
        parent.transform.position = start;

        // Each corner cube is inset by half an edge, so its outer faces lie on 0 and on width or
        // height.
        Cube lowerLeft = createCube(parent, XModule.LOWER_LEFT_CORNER_CONST, new Vector3(cube / 2, cube / 2, 0), cube);
        Cube lowerRight = createCube(parent, XModule.LOWER_RIGHT_CORNER_CONST, new Vector3(width - cube / 2, cube / 2, 0), cube);
        Cube upperLeft = createCube(parent, XModule.UPPER_LEFT_CORNER_CONST, new Vector3(cube / 2, height - cube / 2, 0), cube);
        Cube upperRight = createCube(parent, XModule.UPPER_RIGHT_CORNER_CONST, new Vector3(width - cube / 2, height - cube / 2, 0), cube);

        // A segment fills the gap between two corner cubes: it starts one cube edge in and its
        // length is reduced by two edges. With width 30 and cube 5, bottom starts at x 5 and is 20
        // long. Only the horizontal segments are given the cubes they join.
        Segment bottom = createSegment(parent, XModule.BOTTOM_CONST, new Vector3(cube, cube / 2, 0), width - 2 * cube, true, cube, new Cube[] { lowerLeft, lowerRight });
        Segment top = createSegment(parent, XModule.TOP_CONST, new Vector3(cube, height - cube / 2, 0), width - 2 * cube, true, cube, new Cube[] { upperLeft, upperRight });
        Segment left = createSegment(parent, XModule.LEFT_CONST, new Vector3(cube / 2, cube, 0), height - 2 * cube, false, cube, null);
        Segment right = createSegment(parent, XModule.RIGHT_CONST, new Vector3(width - cube / 2, cube, 0), height - 2 * cube, false, cube, null);

        // Only a module without a parent module gets feet.
        if (configuration.getXMOParentID() == null)
        {
            addFoot(parent, lowerLeft);
            addFoot(parent, lowerRight);
        }

        // The two canvases sit at the centre of the frame, half a cube in front of it and half a
        // cube behind it, and each is sized to the opening inside the frame.
        Canvas canvasFront = createCanvas(parent, new Vector3(width / 2, height / 2, -cube / 2), width - 2 * cube, height - 2 * cube);
        Canvas canvasBack = createCanvas(parent, new Vector3(width / 2, height / 2, cube / 2), width - 2 * cube, height - 2 * cube);
        GameObject textFront = Configuration.create3DText();
        place(textFront, parent, canvasFront.getCanvas().transform.localPosition);
        GameObject textBack = Configuration.create3DText();
        place(textBack, parent, canvasBack.getCanvas().transform.localPosition);
        // The back text is turned 180° so that it reads from behind.
        textBack.transform.Rotate(new Vector3(0, 180, 0));

        float rotationAngle;
        if (configuration.getXMOParentID() == null)
        {
            Vector3 direction = coordinate.getWidthPoint() - start;
            // The z term is negated because a positive turn about Vector3.up takes +x toward -z. A
            // direction of (0,0,-10) gives Atan2(10,0) = 90°, and 90° carries the parent's x axis
            // onto that direction.
            rotationAngle = Mathf.Atan2(-direction.z, direction.x) * Mathf.Rad2Deg;
        }
        else
        {
            // The parent module must already be in the model; otherwise the lookup gives null and
            // this call throws.
            rotationAngle = GlobalAbstraction.instance.getObjectFromModel(configuration.getXMOParentID()).getRotationAngle();
        }
        // Turning about the starting point leaves the parent's own position fixed and swings every
        // local part with it.
        parent.transform.RotateAround(start, Vector3.up, rotationAngle);

        XModule xmodule = new XModule(parent, lowerLeft, lowerRight, upperLeft, upperRight, bottom, top, left, right,
            canvasFront, canvasBack, textFront, textBack, rotationAngle, configuration);
        GlobalAbstraction.instance.addXModule(xmodule);

        // Bottom and canvas are always built, then taken out through the XModule when the
        // configuration lacks them.
        if (!configuration.hasBottomElement())
        {
            xmodule.removeBottom();
        }
        if (!configuration.hasCanvasElement())
        {
            xmodule.removeCanvas();
        }
        return xmodule;
    }

    /**
     * Makes the child a child of the parent at the given local position.
     */
    private static void place(GameObject child, GameObject parent, Vector3 localPosition)
    {
        // The parent must be set first. Setting it keeps the world position, so the local position
        // given afterwards is the one that remains relative to the parent.
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
    }

    private static Cube createCube(GameObject parent, string name, Vector3 localPosition, float size)
    {
        GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cube.name = name;
        cube.transform.localScale = new Vector3(size, size, size);
        place(cube, parent, localPosition);
        return new Cube(cube);
    }

    /**
     * Fills the length from the given point with modules of at most Configuration.MAX_MODULE_SIZE cm,
     * whole ones and then the rest, with a connector at each joint.
     */
    private static Segment createSegment(GameObject parent, string type, Vector3 from, float length, bool horizontal, float cube, Cube[] cubes)
    {
        Vector3 direction = horizontal ? new Vector3(1, 0, 0) : Vector3.up;
        ArrayList modules = new ArrayList();
        ArrayList connectors = new ArrayList();
        // The rest is counted in tenths of a unit and rounded, which is the same ×10 that
        // ObjectCoordinate shows as cm. A length that rounds to 0 or less builds no module.
        float rest = Mathf.Round(length * 10);
        float position = 0;
        while (rest > 0)
        {
            // Connectors go only at joints, never before the first module.
            if (position > 0)
            {
                GameObject connector = horizontal ? Configuration.createHorizontalConnector() : Configuration.createVerticalConnector();
                place(connector, parent, from + direction * position);
                connectors.Add(new Connector(connector, horizontal));
            }
            // Full modules come first, then the remainder. With a maximum of 100, a rest of 250
            // gives 100, 100 and 50, which is 10, 10 and 5 units with connectors at 10 and 20.
            float size = rest > Configuration.MAX_MODULE_SIZE ? Configuration.MAX_MODULE_SIZE : rest;
            GameObject module = GameObject.CreatePrimitive(PrimitiveType.Cube);
            module.name = type;
            module.transform.localScale = horizontal ? new Vector3(size / 10, cube, cube) : new Vector3(cube, size / 10, cube);
            // Each module is centred half its length past the current position.
            place(module, parent, from + direction * (position + size / 20));
            modules.Add(new Module(module));
            position += size / 10;
            rest -= size;
        }
        return new Segment((Module[])modules.ToArray(typeof(Module)), (Connector[])connectors.ToArray(typeof(Connector)), cubes, type);
    }

    private static void addFoot(GameObject parent, Cube cube)
    {
        GameObject foot = StartupWizard.toggle10x10 ? Configuration.createSmallFootCrosswire() : Configuration.createSmallFootTrusswire();
        // The foot stands under the cube's x at the parent's base, y 0.
        place(foot, parent, new Vector3(cube.getCube().transform.localPosition.x, 0, 0));
        cube.setFoot(new Foot(foot, Configuration.Footsize.SMALL));
    }

    private static Canvas createCanvas(GameObject parent, Vector3 localPosition, float width, float height)
    {
        GameObject canvas = Configuration.getCanvasPrefab();
        canvas.name = XModule.CANVAS_CONST;
        // Only x and y are scaled to the opening; the prefab's depth is kept.
        canvas.transform.localScale = new Vector3(width, height, canvas.transform.localScale.z);
        place(canvas, parent, localPosition);
        canvas.AddComponent("CanvasScript");
        return new Canvas(canvas);
    }
}
