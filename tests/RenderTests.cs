/*
 * Checks the Render button, which hides the sketch and lists prefab clones for its cubes, feet,
 * modules and connectors in GlobalAbstraction's rendered objects. It also checks the Sketch
 * button, which destroys those clones and rebuilds every module under its ID. clickButton looks
 * for the label among the last frame's drawn GUI items, so a frame has to run before the Render
 * button can be clicked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/**
 * The Render button and the way back to the sketch.
 */
public class RenderTests : SketchTest
{
    /// <summary>
    /// Lists the rendered clones' names in list order.
    /// </summary>
    private static string[] renderedNames()
    {
        return GlobalAbstraction.getRenderedObjectsList().Cast<GameObject>().Select(g => g.name).ToArray();
    }

    [Fact]
    public void renderReplacesTheSketchWithProductModels()
    {
        XModule xmodule = build(0);
        Engine.frame();
        clickButton(Configuration.RENDER_BUTTON_TEXT);
        string[] names = renderedNames();
        // For the 20 by 15 module in the 10x10 system: 4 cubes, 2 feet on the lower cubes, four
        // 100 cm modules for the four 10s, two 80 cm modules for the 8 rests, two 30 cm modules
        // for the 3 rests and 4 connectors, 18 in all.
        Assert.Equal(4, names.Count(n => n == "Crosswire_cube(Clone)"));
        Assert.Equal(2, names.Count(n => n == "Crosswire_foot_16x16cm(Clone)"));
        Assert.Equal(4, names.Count(n => n == "Crosswire_100 cm(Clone)"));
        Assert.Equal(2, names.Count(n => n == "Crosswire_80 cm(Clone)"));
        Assert.Equal(2, names.Count(n => n == "Crosswire_30 cm(Clone)"));
        Assert.Equal(4, names.Count(n => n == "Crosswire_connector(Clone)"));
        Assert.Equal(18, names.Length);
        /* the bottom joint's connector, laid along the bar from where the sketch's stands */
        GameObject connector = GlobalAbstraction.getRenderedObjectsList().Cast<GameObject>().First(g => g.name == "Crosswire_connector(Clone)");
        assertNear(new Vector3(10.9f, 0.5f, 0), connector.transform.position);
        // The sketch's parts and texts are hidden rather than destroyed, and the scene switches to
        // the render background and floor.
        Assert.False(xmodule.getUpperLeftCube().isVisible());
        Assert.False(xmodule.getTopSegment().getModules()[1].isVisible());
        Assert.False(xmodule.get3DTextFront().renderer.enabled);
        Assert.Equal(RENDER_BACKGROUND, camera.backgroundColor);
        Assert.Equal("RenderSceneMaterial (Instance)", floor.renderer.material.name);
        Assert.True(drew(Configuration.SKETCH_BUTTON_TEXT));
        Assert.Equal(GlobalAbstraction.ApplicationMode.Render, GlobalAbstraction.instance.getApplicationMode());
    }

    [Theory]
    [InlineData(15, "OEM_cube(Clone)", "OEM_100cm(Clone)")]
    [InlineData(20, "Trusswire_cube(Clone)", "Trusswire_100 cm(Clone)")]
    [InlineData(25, "Techwire_cube(Clone)", "Techwire_100cm(Clone)")]
    public void renderTakesTheChosenSystemsModels(int size, string cube, string module)
    {
        chooseSystem(size);
        Configuration.setup();
        // Drawn along z to 40 and 30 high, then rendered by calling Rendition directly, without
        // the button.
        XModule xmodule = build(new Vector3(0, 0, 0), new Vector3(0, 0, 40), 30);
        Rendition.RenderSceneWithRealXModules();
        string[] names = renderedNames();
        Assert.Equal(4, names.Count(n => n == cube));
        Assert.Contains(module, names);
        Assert.Equal(-90, xmodule.getRotationAngle(), 3);
        /* the lower right cube's model, where the sketch's cube stands, lowered by its half size but for 20x20 */
        assertNear(new Vector3(0, size == 20 ? 1 : 0, 40 - size / 20.0f), ((GameObject)GlobalAbstraction.getRenderedObjectsList()[2]).transform.position);
    }

    [Fact]
    public void sketchButtonRebuildsTheModules()
    {
        XModule xmodule = build(0);
        Engine.frame();
        clickButton(Configuration.RENDER_BUTTON_TEXT);
        // The first clone is kept so the test can check that clicking Sketch destroys it.
        GameObject model = (GameObject)GlobalAbstraction.getRenderedObjectsList()[0];
        clickButton(Configuration.SKETCH_BUTTON_TEXT);
        Assert.False(model);
        Assert.False(xmodule.getParent());
        XModule rebuilt = GlobalAbstraction.instance.getObjectFromModel(xmodule.getID());
        Assert.NotSame(xmodule, rebuilt);
        Assert.True(rebuilt.getTopSegment().getModules()[1].isVisible());
        Assert.True(rebuilt.get3DTextFront().renderer.enabled);
        Assert.Equal(Configuration.WORLD_BACKGROUND_COLOR, camera.backgroundColor);
        Assert.Equal("SketchSceneMaterial10x10 (Instance)", floor.renderer.material.name);
        Assert.True(drew(Configuration.RENDER_BUTTON_TEXT));
        Assert.True(GlobalAbstraction.instance.isSketchMode());
        // The rebuilt module's banner can be selected again after the way back.
        click(banner(rebuilt));
        Assert.Same(rebuilt, GlobalAbstraction.instance.getSelectedObject());
    }
}
