/*
 * Plays a person's use of the sketch against the engine stub. It sets each input by hand, advances
 * time with Engine.frame and prints what the scripts did after each stage. Main sets the wizard's
 * static choices, builds the preview, floor, camera and two modules as scene objects, and then
 * drives them by setting the Input fields and Engine.pointed. The helpers share that static input
 * state. Each stage after the second works on the scene the stage before it left.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

/**
 * Does the engine's part and a person's input for each thing X-Sketch does, and prints what each gave.
 */
public class Example
{
    public static void Main()
    {
        /*
         * 1. The wizard's choices and its floor preview.
         */
        StartupWizard.widthSliderValue = 10;
        StartupWizard.lengthSliderValue = 8;
        // The summary printed below is written out by hand and reads only sketch_title, so
        // changing any of these values means changing that text too.
        StartupWizard.toggle10x10 = true;
        StartupWizard.maxLengthSliderValue = 100;
        StartupWizard.us = false;
        StartupWizard.sketch_title = "Hall 4, stand 12";
        // The colours are set before any frame runs, so they are in place when the scripts first
        // start.
        setArtColors();
        GameObject preview = GameObject.CreatePrimitive(PrimitiveType.Plane);
        preview.AddComponent("RotateScene");
        // Ten frames of 0.1 s move Time.time on by 1 s, which is the "after 1 s" in the print; the
        // first of them also runs the preview's Start.
        for (int i = 0; i < 10; i++)
        {
            Engine.frame(0.1f);
        }
        // A positive turn about up moves +x towards -z, so the angle is read as Atan2(-z, x): a 90
        // degree turn gives (0, 0, -1) and Atan2(1, 0), which is 90 degrees.
        Vector3 turned = preview.transform.rotation * new Vector3(1, 0, 0);
        print("1. Wizard: 10 m x 8 m, CROSSwire 10x10, 100 cm longest module, metric, \"" + StartupWizard.sketch_title + "\"");
        print("   floor preview after 1 s: scale " + preview.transform.localScale + ", material " + preview.renderer.material.name
            + ", texture scale " + preview.renderer.material.mainTextureScale + ", turned " + Mathf.Round(Mathf.Atan2(-turned.z, turned.x) * Mathf.Rad2Deg) + " degrees");

        /*
         * 2. The sketch's scene and two modules.
         */
        Engine.clear();
        // Engine.clear has destroyed the preview and reset all input, so this floor starts a fresh
        // scene.
        GameObject floor = GameObject.CreatePrimitive(PrimitiveType.Plane);
        floor.name = Configuration.SCENE_CONST;
        floor.AddComponent("SceneScript");
        GameObject eye = new GameObject("Main Camera");
        Camera camera = (Camera)eye.AddComponent("Camera");
        eye.AddComponent("ScrollWheelZoomScript");
        eye.AddComponent("TranslateScript");
        // This frame runs Start on each new behaviour, so SceneScript calls Configuration.setup
        // before the print reads Configuration.
        Engine.frame();
        print("2. Sketch floor: material " + floor.renderer.material.name + ", scale " + floor.transform.localScale
            + ", texture scale " + floor.renderer.material.mainTextureScale + "; cube " + Configuration.CURRENT_MODULE_SIZE
            + " cm, longest module " + Configuration.MAX_MODULE_SIZE + " cm, title \"" + Configuration.SKETCH_TITLE + "\"");
        // Lengths print at ten times the distance: 20 units wide gives 200 cm and 15 high gives
        // 150 cm; the second module runs along z, giving 120 cm by 250 cm.
        XModule first = sketch(new Vector3(0, 0, 0), new Vector3(20, 0, 0), 15);
        XModule second = sketch(new Vector3(25, 0, 0), new Vector3(25, 0, 12), 25);
        Engine.frame();

        /*
         * 3. Hovering and clicking banners.
         */
        GameObject firstBanner = first.getCanvasFront().getCanvas();
        GameObject secondBanner = second.getCanvasFront().getCanvas();
        // The pointer is in pixels from the lower left; RenderTooltipBox would put a box for it at
        // 315, 768 - 400 = 368, counted from the top.
        Vector3 overBanner = new Vector3(300, 400, 0);
        Input.mousePosition = overBanner;
        Engine.pointed = firstBanner;
        Engine.frame();
        // Only the last box drawn is read, and only the first line of its text.
        print("3. Pointer over the first banner: colour " + colorOf(firstBanner) + ", tooltip \"" + Engine.drawn.Last().text.Split('\n')[0] + "...\" at " + Engine.drawn.Last().rect.x + "," + Engine.drawn.Last().rect.y);
        click(firstBanner);
        print("   click: selected " + selection() + ", colour " + colorOf(firstBanner));
        click(secondBanner);
        print("   click on the second: selected " + selection() + ", first's colour " + colorOf(firstBanner));
        click(secondBanner);
        print("   second click on it: selected " + selection());
        Engine.pointed = null;
        // After the last click the engine remembers the second banner, so pointing at nothing
        // makes this frame send OnMouseExit to it.
        Engine.frame();

        /*
         * 4. Zoom and pan.
         */
        Input.axes["Mouse ScrollWheel"] = 1;
        Engine.frame();
        print("4. Wheel up: field of view " + camera.fieldOfView);
        // Each input is reset before the next one, so each printed field of view shows the effect
        // of one input alone.
        Input.axes["Mouse ScrollWheel"] = 0;
        Input.keys.Add(KeyCode.KeypadPlus);
        Engine.frame();
        print("   '+' key: " + camera.fieldOfView);
        Input.keys.Clear();
        Input.axes["Mouse ScrollWheel"] = -10;
        Engine.frame();
        print("   wheel far down: " + camera.fieldOfView);
        Input.axes["Mouse ScrollWheel"] = 20;
        Engine.frame();
        print("   wheel far up: " + camera.fieldOfView);
        Input.axes["Mouse ScrollWheel"] = 0;
        Input.mouseButtons[Configuration.RIGHT_MOUSE_BUTTON] = true;
        Input.axes["Mouse X"] = 0.5f;
        Input.axes["Mouse Y"] = 0.25f;
        Engine.frame();
        print("   right-drag: camera at " + eye.transform.position + ", drag held by " + GlobalAbstraction.instance.getMouseDragModule());
        Input.mouseButtons[Configuration.RIGHT_MOUSE_BUTTON] = false;
        // Clearing the axes also drops the wheel; GetAxis gives 0 for a missing axis.
        Input.axes.Clear();
        Engine.frame();
        print("   released: drag held by " + GlobalAbstraction.instance.getMouseDragModule());

        /*
         * 5. Render and back to the sketch.
         */
        clickButton(Configuration.RENDER_BUTTON_TEXT);
        // clickButton found the label among the boxes drawn by the last frame's OnGUI, and
        // SceneScript's button then switched the mode.
        print("5. Render: " + GlobalAbstraction.getRenderedObjectsList().Count + " product models:");
        foreach (IGrouping<string, string> named in GlobalAbstraction.getRenderedObjectsList().Cast<GameObject>().Select(g => g.name).GroupBy(n => n))
        {
            print("     " + named.Count() + " x " + named.Key);
        }
        print("   background " + camera.backgroundColor + ", floor " + floor.renderer.material.name + ", button \"" + Engine.drawn.Last().text + "\"");
        // clickButton moved the pointer to the button, so it is put back over the banner.
        Input.mousePosition = overBanner;
        click(firstBanner);
        print("   click on a banner: selected " + selection() + ", mode " + GlobalAbstraction.instance.getApplicationMode());
        clickButton(Configuration.SKETCH_BUTTON_TEXT);
        ArrayList models = GlobalAbstraction.getRenderedObjectsList();
        // Models are counted through GameObject's bool test, so any that are destroyed but still
        // listed are not counted.
        print("   Sketch: " + GlobalAbstraction.instance.getAllXModules().Count(x => x.getParent() && x != first && x != second) + " modules rebuilt, " + models.Cast<GameObject>().Count(g => g) + " product models left, background "
            + camera.backgroundColor + ", floor " + floor.renderer.material.name + ", button \"" + Engine.drawn.Last().text + "\"");
    }

    /**
     * The material colours, as the art would give them.
     */
    private static void setArtColors()
    {
        Configuration.SELECTION_COLOR = new Color(1, 0, 0, 1);
        Configuration.CANVAS_COLOR = new Color(1, 1, 1, 1);
        Configuration.HIGHLIGHT_COLOR1 = new Color(0, 0, 1, 1);
        Configuration.HIGHLIGHT_COLOR2 = new Color(0, 1, 0, 1);
        // Each colour differs from the others, so a printed colour shows which one a script
        // applied.
        Configuration.WORLD_BACKGROUND_COLOR = new Color(0.5f, 0.5f, 0.5f, 1);
        Configuration.RENDER_WORLD_BACKGROUND_COLOR = new Color(0, 0, 0, 1);
    }

    /**
     * A module drawn from start to the width point and up by height, as a person sketches it.
     */
    private static XModule sketch(Vector3 start, Vector3 width, float height)
    {
        // The height point is the width point raised by height, as getDimensionsAsString measures
        // height from the width point.
        ObjectCoordinate coordinate = new ObjectCoordinate(start, width, width + new Vector3(0, height, 0));
        XModule xmodule = XModuleUtils.createXModule(new XModuleConfiguration(coordinate));
        print("   module " + xmodule.getID() + ": " + ObjectCoordinate.getDimensionsAsString(start, width, coordinate.getHeightPoint()).Replace("\n", ", ")
            + ", turned " + Mathf.RoundToInt(xmodule.getRotationAngle()) + " degrees; bottom " + lengthsOf(xmodule.getBottomSegment(), true) + ", left " + lengthsOf(xmodule.getLeftSegment(), false)
            + ", " + (xmodule.getBottomSegment().getNumberOfConnectors() + xmodule.getTopSegment().getNumberOfConnectors()
            + xmodule.getLeftSegment().getNumberOfConnectors() + xmodule.getRightSegment().getNumberOfConnectors()) + " connectors");
        return xmodule;
    }

    private static string lengthsOf(Segment segment, bool horizontal)
    {
        // Scale times 10 gives cm, the same factor that getLengthAsString uses; bottom segments
        // are measured along x, left ones along y.
        return string.Join(" + ", segment.getModules().Select(m => (horizontal ? m.getModule().transform.localScale.x : m.getModule().transform.localScale.y) * 10 + " cm"));
    }

    private static Color colorOf(GameObject gameObject)
    {
        return gameObject.renderer.material.color;
    }

    private static string selection()
    {
        XModule selected = GlobalAbstraction.instance.getSelectedObject();
        return selected == null ? "none" : "module " + selected.getID();
    }

    private static void click(GameObject target)
    {
        // The engine counts a click only in the frame the left button goes down after being up.
        // The button is released in a second frame, so the next click registers.
        Engine.pointed = target;
        Input.mouseButtons[Configuration.LEFT_MOUSE_BUTTON] = true;
        Engine.frame();
        Input.mouseButtons[Configuration.LEFT_MOUSE_BUTTON] = false;
        Engine.frame();
    }

    /**
     * A left click on the button with that label, where the last frame drew it.
     */
    private static void clickButton(string label)
    {
        // If no drawn box has the label, Find gives a zero Rect and the click lands at the
        // screen's top left corner.
        Rect rect = Engine.drawn.Find(d => d.text == label).rect;
        // With nothing pointed at, no object gets OnMouseDown and only the GUI button sees the
        // click. For the button at Screen.width - 110, 10, 100, 30, the pointer goes to 964, 768 -
        // 25 = 743.
        Engine.pointed = null;
        Input.mousePosition = new Vector3(rect.x + rect.width / 2, Screen.height - rect.y - rect.height / 2, 0);
        click(null);
    }

    private static void print(string line)
    {
        System.Console.WriteLine(line);
    }
}
