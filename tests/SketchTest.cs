using UnityEngine;
using Xunit;

/* The tests share the scene and the program's static state. */
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/**
 * The sketch's scene as the program is started with it: the wizard's choices (10 m by 8 m,
 * 10x10, 100 cm longest module), the floor "Scene" with its SceneScript and a camera with the
 * zoom and pan scripts, after one frame. The material colours stand for the art's.
 */
public abstract class SketchTest
{
    protected static readonly Color SELECTION = new Color(1, 0, 0, 1);
    protected static readonly Color CANVAS = new Color(1, 1, 1, 1);
    protected static readonly Color RENDER_BACKGROUND = new Color(0, 0, 0, 1);
    protected GameObject floor;
    protected Camera camera;

    protected SketchTest()
    {
        // The shared static state is reset before any object of this test is made.
        Engine.clear();
        GlobalAbstraction.instance = new GlobalAbstraction();
        GlobalAbstraction.getRenderedObjectsList().Clear();
        Mouse.disable = false;
        StartupWizard.us = false;
        chooseSystem(10);
        StartupWizard.widthSliderValue = 10;
        StartupWizard.lengthSliderValue = 8;
        StartupWizard.maxLengthSliderValue = 100;
        StartupWizard.sketch_title = "Fair stand";
        Configuration.SELECTION_COLOR = SELECTION;
        Configuration.CANVAS_COLOR = CANVAS;
        Configuration.HIGHLIGHT_COLOR1 = new Color(0, 0, 1, 1);
        Configuration.HIGHLIGHT_COLOR2 = new Color(0, 1, 0, 1);
        Configuration.WORLD_BACKGROUND_COLOR = new Color(0.5f, 0.5f, 0.5f, 1);
        Configuration.RENDER_WORLD_BACKGROUND_COLOR = RENDER_BACKGROUND;

        floor = GameObject.CreatePrimitive(PrimitiveType.Plane);
        floor.name = Configuration.SCENE_CONST;
        floor.AddComponent("SceneScript");
        GameObject eye = new GameObject("Main Camera");
        camera = (Camera)eye.AddComponent("Camera");
        eye.AddComponent("ScrollWheelZoomScript");
        eye.AddComponent("TranslateScript");
        Engine.frame();
    }

    protected static void chooseSystem(int size)
    {
        // At most one toggle is set; any size other than 10, 15, 20 or 25 clears all four.
        StartupWizard.toggle10x10 = size == 10;
        StartupWizard.toggle15x15 = size == 15;
        StartupWizard.toggle20x20 = size == 20;
        StartupWizard.toggle25x25 = size == 25;
    }

    /**
     * A module drawn from start to the width point and up by height, as a person sketches it.
     */
    protected static XModule build(Vector3 start, Vector3 width, float height, string parentID = null)
    {
        // The third point is the width point raised by height; build(x) gives (x, 0, 0), (x + 20,
        // 0, 0) and (x + 20, 15, 0).
        ObjectCoordinate coordinate = new ObjectCoordinate(start, width, width + new Vector3(0, height, 0));
        return XModuleUtils.createXModule(new XModuleConfiguration(coordinate, parentID, null, null));
    }

    protected static XModule build(float x)
    {
        return build(new Vector3(x, 0, 0), new Vector3(x + 20, 0, 0), 15);
    }

    protected static GameObject banner(XModule xmodule)
    {
        return xmodule.getCanvasFront().getCanvas();
    }

    protected static Color colorOf(GameObject gameObject)
    {
        return gameObject.renderer.material.color;
    }

    /**
     * The pointer over the target, a left click and its release.
     */
    protected static void click(GameObject target)
    {
        Engine.pointed = target;
        Input.mouseButtons[0] = true;
        // The press and the release each need their own frame, in this order.
        Engine.frame();
        Input.mouseButtons[0] = false;
        Engine.frame();
    }

    /**
     * A left click on the GUI button with that label, drawn in the last frame.
     */
    protected static void clickButton(string label)
    {
        Rect rect = Engine.drawn.Find(d => d.text == label).rect;
        // Input.mousePosition counts y up from the screen's bottom, GUI rects count it down from
        // the top, so y is flipped and moved one pixel inside the rect; with a screen 600 high and
        // rect.y 20 that gives 579.
        Input.mousePosition = new Vector3(rect.x + 1, Screen.height - rect.y - 1, 0);
        // No object is pointed at, so only the GUI button can take the click.
        click(null);
    }

    protected static void assertNear(Vector3 expected, Vector3 actual)
    {
        // The tolerance absorbs float rounding.
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual);
    }

    protected static bool drew(string text)
    {
        return Engine.drawn.Exists(d => d.text == text);
    }
}
