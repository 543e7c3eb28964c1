/*
 * Checks how the startup wizard's choices become the global Configuration values and the floor's
 * grid material. It also checks how XModuleUtils.createXModule turns a drawn coordinate into
 * corner cubes, segment modules, connectors, feet and a banner. Each test starts from the
 * SketchTest base scene, builds modules through its build helpers and reads the result back
 * through the XModule getters and GlobalAbstraction's model lookup. Later tests hide the banner
 * and bottom, rebuild through XSketchUtil.updateFlow, and exercise Segment, ElementHelper,
 * configuration IDs and Cluster membership.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/**
 * The start of the sketch, the builder and the module model.
 */
public class BuildTests : SketchTest
{
    /// <summary>
    /// Reads each module's size along one axis, in the order getModules returns them: the x scale
    /// for a horizontal segment and the y scale for a vertical one.
    /// </summary>
    private static float[] lengths(Segment segment, bool horizontal)
    {
        return segment.getModules().Select(m => horizontal ? m.getModule().transform.localScale.x : m.getModule().transform.localScale.y).ToArray();
    }

    [Fact]
    public void startAppliesTheWizardsChoices()
    {
        // These are the values the base constructor's wizard choices produce: the 10x10 system, a
        // 100 cm longest module, a 10 by 8 floor and the title.
        Assert.Equal(10.0f, Configuration.CURRENT_MODULE_SIZE);
        Assert.Equal(100.0f, Configuration.MAX_MODULE_SIZE);
        Assert.Equal(new Vector3(-0.5f, 0.2f, -0.5f), Configuration.GRID_ALIGNMENT_CONSTANT);
        Assert.Equal(Configuration.BANNER_SPACER_SIZE_TRUSSWIRE, Configuration.BANNER_SPACER_SIZE);
        Assert.Equal("Fair stand", Configuration.SKETCH_TITLE);
        Assert.Equal("SketchSceneMaterial10x10 (Instance)", floor.renderer.material.name);
        // The 10 by 8 wizard choice scales the floor plane to 100 by 80 and tiles the grid texture
        // 10 by 8 times with no offset.
        Assert.Equal(new Vector3(100, 1, 80), floor.transform.localScale);
        Assert.Equal(new Vector2(10, 8), floor.renderer.material.mainTextureScale);
        Assert.Equal(new Vector2(0, 0), floor.renderer.material.mainTextureOffset);
    }

    /// <summary>
    /// The alignment is size / 20 and the spacer size / 5, so 15 gives 0.75 and 3. Only the 15
    /// system expects a nonzero texture offset, with offsetY evaluating to about 2.3333.
    /// </summary>
    [Theory]
    [InlineData(15, 0.75f, 3.0f, 2.0f / 3, 16.0f / 3 % 3)]
    [InlineData(20, 1.0f, 4.0f, 0, 0)]
    [InlineData(25, 1.25f, 5.0f, 0, 0)]
    public void setupTakesTheChosenSystem(int size, float alignment, float spacer, float offsetX, float offsetY)
    {
        // Configuration.setup is called again after the toggles change, because the base
        // constructor's frame has already applied the 10x10 choice.
        chooseSystem(size);
        Configuration.setup();
        Assert.Equal(size, Configuration.CURRENT_MODULE_SIZE);
        Assert.Equal(new Vector3(-alignment, 0.2f, -alignment), Configuration.GRID_ALIGNMENT_CONSTANT);
        Assert.Equal(spacer, Configuration.BANNER_SPACER_SIZE);
        Assert.Equal("SketchSceneMaterial" + size + "x" + size + " (Instance)", floor.renderer.material.name);
        Vector2 offset = floor.renderer.material.mainTextureOffset;
        // Compared to 4 decimal places because the expected offsets are fractions such as 2/3.
        Assert.Equal(offsetX, offset.x, 4);
        Assert.Equal(offsetY, offset.y, 4);
    }

    [Fact]
    public void builderMakesTheModuleFromItsConfiguration()
    {
        // build(0) draws a module 20 wide along x and 15 high, starting at the origin.
        XModule xmodule = build(0);
        // The module is registered under its configuration ID, and its parent GameObject carries
        // that ID as its name.
        Assert.Same(xmodule, GlobalAbstraction.instance.getObjectFromModel(xmodule.getID()));
        Assert.Equal(xmodule.getID(), xmodule.getParent().name);
        Assert.Equal(XModule.LOWER_RIGHT_CORNER_CONST, xmodule.getLowerRightCube().getCube().name);
        // The upper right cube stands half a unit inside the drawn corner (20, 15).
        Assert.Equal(new Vector3(19.5f, 14.5f, 0), xmodule.getUpperRightCube().getCube().transform.position);
        // The width of 20 yields one full 10 module and an 8 rest, and the height of 15 yields 10
        // and 3. Opposite segments match.
        Assert.Equal(new float[] { 10, 8 }, lengths(xmodule.getBottomSegment(), true));
        Assert.Equal(new float[] { 10, 8 }, lengths(xmodule.getTopSegment(), true));
        Assert.Equal(new float[] { 10, 3 }, lengths(xmodule.getLeftSegment(), false));
        Assert.Equal(new float[] { 10, 3 }, lengths(xmodule.getRightSegment(), false));
        // Single throws unless the segment holds exactly one connector, so this also checks the
        // connector count.
        Assert.Equal(XModule.HORIZONTAL_CONNECTOR_CONST, xmodule.getTopSegment().getConnectors().Single().getConnector().name);
        Assert.Equal(XModule.VERTICAL_CONNECTOR_CONST, xmodule.getRightSegment().getConnectors().Single().getConnector().name);
        // The bottom's connector stands at x 11, just past the first 10 module, at the bottom's
        // height of 0.5.
        Assert.Equal(new Vector3(11, 0.5f, 0), xmodule.getBottomSegment().getConnectors()[0].getConnector().transform.position);
        // A module drawn without a parent gets feet on its two lower cubes only.
        Assert.True(xmodule.getLowerLeftCube().hasFoot() && xmodule.getLowerRightCube().hasFoot());
        Assert.False(xmodule.getUpperLeftCube().hasFoot());
        Assert.Equal(XModule.CANVAS_CONST, banner(xmodule).name);
        // The back canvas hangs under the module's parent transform.
        Assert.Same(xmodule.getParent().transform, xmodule.getCanvasBack().getCanvas().transform.parent);
        Assert.NotNull(xmodule.get3DTextFront());
        Assert.NotNull(xmodule.get3DTextBack());
    }

    [Fact]
    public void builderCutsWholeModulesWithoutAnEmptyRest()
    {
        // The limit is lowered after the constructor's setup, directly before building. A width of
        // 20 then splits into 9 and 9 and a height of 15 into 9 and 4.
        Configuration.MAX_MODULE_SIZE = 90;
        XModule xmodule = build(0);
        Assert.Equal(new float[] { 9, 9 }, lengths(xmodule.getBottomSegment(), true));
        Assert.Equal(new float[] { 9, 4 }, lengths(xmodule.getLeftSegment(), false));
    }

    [Fact]
    public void builderTurnsAModuleDrawnAlongAnotherDirection()
    {
        // Drawn along z instead of x, the module turns by -90 degrees, so its lower right cube
        // lands at z 19.5 instead of x 19.5.
        XModule xmodule = build(new Vector3(0, 0, 0), new Vector3(0, 0, 20), 15);
        Assert.Equal(-90, xmodule.getRotationAngle(), 3);
        assertNear(new Vector3(0, 0.5f, 19.5f), xmodule.getLowerRightCube().getCube().transform.position);
    }

    [Fact]
    public void topChildTakesItsParentsAngleAndHasNoFeet()
    {
        XModule parent = build(new Vector3(0, 0, 0), new Vector3(0, 0, 20), 15);
        // The child is drawn at the parent's top height of 15 and names the parent's ID. It takes
        // the parent's angle, gets no feet, and its lower right cube sits at y 15.5.
        XModule child = build(new Vector3(0, 15, 0), new Vector3(0, 15, 20), 10, parent.getID());
        Assert.Equal(parent.getRotationAngle(), child.getRotationAngle());
        Assert.False(child.getLowerLeftCube().hasFoot());
        assertNear(new Vector3(0, 15.5f, 19.5f), child.getLowerRightCube().getCube().transform.position);
    }

    [Fact]
    public void rebuildKeepsARemovedBannerAndBottom()
    {
        XModule xmodule = build(0);
        // The removals are kept in the configuration, so the module that updateFlow rebuilds under
        // the same ID still hides its banner, back text and bottom while its top stays visible.
        xmodule.removeCanvas();
        xmodule.removeBottom();
        XSketchUtil.updateFlow();
        XModule rebuilt = GlobalAbstraction.instance.getObjectFromModel(xmodule.getID());
        Assert.NotSame(xmodule, rebuilt);
        Assert.False(rebuilt.getCanvasFront().isVisible());
        Assert.False(rebuilt.get3DTextBack().renderer.enabled);
        Assert.False(rebuilt.getBottomSegment().getModules()[0].isVisible());
        Assert.True(rebuilt.getTopSegment().getModules()[0].isVisible());
    }

    [Fact]
    public void xmoduleTurnsItsBannerAndBottomOnAndOff()
    {
        XModule xmodule = build(0);
        // Removing the canvas clears the configuration's flag and destroys the object named
        // CANVAS_CONST, so Find returns null. addCanvas restores both.
        xmodule.removeCanvas();
        Assert.False(xmodule.getConfiguration().hasCanvasElement());
        Assert.Null(GameObject.Find(XModule.CANVAS_CONST));
        xmodule.addCanvas();
        Assert.True(xmodule.getConfiguration().hasCanvasElement());
        Assert.True(xmodule.get3DTextFront().renderer.enabled);
        Assert.NotNull(GameObject.Find(XModule.CANVAS_CONST));
        xmodule.removeBottom();
        Assert.False(xmodule.getConfiguration().hasBottomElement());
        Assert.Null(GameObject.Find(XModule.LOWER_LEFT_CORNER_CONST));
        xmodule.addBottom();
        Assert.NotNull(GameObject.Find(XModule.LOWER_LEFT_CORNER_CONST));

        // Clearing the column segments empties the stored first segment and destroys its modules'
        // GameObjects, which Unity's bool conversion then reports as false. The second segment,
        // never set, stays null.
        Segment column = xmodule.getLeftSegment();
        xmodule.setColumnSegment1(column);
        xmodule.clearColumnSegments();
        Assert.Equal(0, xmodule.getColumnSegment1().getNumberOfModules());
        Assert.False(column.getModules()[0].getModule());
        Assert.Null(xmodule.getColumnSegment2());

        xmodule.addTopChild("7");
        // Removing an ID that was never added leaves the top children unchanged.
        xmodule.removeChild("8");
        Assert.Equal(new object[] { "7" }, xmodule.getConfiguration().getTopChildren().ToArray());
        xmodule.removeChild("7");
        Assert.Empty(xmodule.getConfiguration().getTopChildren());
    }

    [Fact]
    public void segmentColoursShowsAndFindsItsParts()
    {
        XModule xmodule = build(0);
        Segment bottom = xmodule.getBottomSegment();
        // setColor paints the segment's modules and also its corner cubes. enableRenderer and
        // setVisible likewise reach its connectors and cubes.
        bottom.setColor(SELECTION);
        Assert.Equal(SELECTION, colorOf(bottom.getModules()[1].getModule()));
        Assert.Equal(SELECTION, colorOf(xmodule.getLowerRightCube().getCube()));
        bottom.enableRenderer(false);
        Assert.False(bottom.getConnectors()[0].getConnector().renderer.enabled);
        Assert.False(xmodule.getLowerLeftCube().isRendererEnabled());
        bottom.setVisible(false);
        Assert.False(xmodule.getLowerLeftCube().isVisible());
        Assert.True(bottom.contains(bottom.getModules()[1]));
        Assert.False(bottom.contains(xmodule.getTopSegment().getModules()[0]));
        Assert.Equal(new Vector3[] { new Vector3(11, 0.5f, 0) }, bottom.getConnectorPositions());
        // A segment built without modules has no connector positions and returns null. The
        // constructor refuses an empty module array with a plain System.Exception.
        Assert.Null(new Segment().getConnectorPositions());
        Assert.Equal("Invalid Segment. No modules supplied", Assert.Throws<System.Exception>(() => new Segment(new Module[0], null, null, XModule.TOP_CONST)).Message);
        Assert.Equal(XModule.BOTTOM_CONST, bottom.getTypeOfSegment());
    }

    [Fact]
    public void elementHelperPassesOverNullAndHiddenElements()
    {
        XModule xmodule = build(0);
        xmodule.getLowerLeftCube().setVisible(false);
        System.Collections.ArrayList list = new System.Collections.ArrayList();
        // AddElementsToList skips the null entry and the hidden lower left cube, so only the upper
        // left cube is listed. setVisible also passes over the null.
        ElementHelper.AddElementsToList(list, new Element[] { null, xmodule.getLowerLeftCube(), xmodule.getUpperLeftCube() });
        Assert.Equal(new object[] { xmodule.getUpperLeftCube() }, list.ToArray());
        ElementHelper.setVisible(new Element[] { null, xmodule.getLowerLeftCube() }, true);
        Assert.True(xmodule.getLowerLeftCube().isVisible());
    }

    [Fact]
    public void configurationsAndClustersKeepTheirIDs()
    {
        ObjectCoordinate coordinate = new ObjectCoordinate(Vector3.zero, new Vector3(20, 0, 0), new Vector3(20, 15, 0));
        XModuleConfiguration first = new XModuleConfiguration(coordinate);
        XModuleConfiguration second = new XModuleConfiguration(coordinate, null, null, null, null);
        // Configurations built without an ID take consecutive numeric IDs. One that is given "A"
        // keeps it.
        Assert.Equal(int.Parse(first.getID()) + 1, int.Parse(second.getID()));
        Assert.Equal("A", new XModuleConfiguration(coordinate, "A", first.getID(), null, null).getID());
        first.setLeftConnectorPositions(new Vector3[] { Vector3.up });
        // Clearing the connector positions leaves the left list empty, not null.
        first.clearConnectorPositions();
        Assert.Empty(first.getLeftConnectorPositions());

        // The cluster reports only the module IDs that were added to it.
        Cluster cluster = new Cluster();
        cluster.addXModule(first.getID());
        Assert.True(cluster.contains(first.getID()));
        Assert.False(cluster.contains(second.getID()));
    }
}
