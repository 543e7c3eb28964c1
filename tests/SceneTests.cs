/*
 * Checks the scripts that run each frame: the wizard preview's RotateScene, SceneScript's
 * selection and hovering of banners, the camera's zoom and pan scripts, the coordinate text box's
 * fade and units, and DrawLines. Input is faked through Input's axes, keys and mouse buttons and
 * through Engine.pointed before each Engine.frame. Results are read back from material colours,
 * camera state and the GUI items in Engine.drawn.
 */
using UnityEngine;
using Xunit;

/**
 * The wizard's floor, selection and hovering, the camera, the text boxes and the guide lines.
 */
public class SceneTests : SketchTest
{
    [Fact]
    public void wizardFloorTakesTheChoicesAndTurns()
    {
        // The 15 system is chosen without calling setup, so the preview picks up the toggle
        // itself.
        chooseSystem(15);
        GameObject preview = GameObject.CreatePrimitive(PrimitiveType.Plane);
        preview.AddComponent("RotateScene");
        for (int i = 0; i < 5; i++)
        {
            Engine.frame(0.1f);
        }
        // After five frames of 0.1 s the preview has the 15x15 grid with an x tiling of 10 / 1.5,
        // about 6.667, and has turned 10 degrees about y.
        Assert.Equal(new Vector3(100, 1, 80), preview.transform.localScale);
        Assert.Equal("SketchSceneMaterial15x15 (Instance)", preview.renderer.material.name);
        Assert.Equal(10 / 1.5f, preview.renderer.material.mainTextureScale.x, 4);
        Assert.Equal(16.0f / 3 % 3, preview.renderer.material.mainTextureOffset.y, 4);
        float angle = 10 * Mathf.Deg2Rad;
        assertNear(new Vector3(System.MathF.Cos(angle), 0, -System.MathF.Sin(angle)), preview.transform.rotation * new Vector3(1, 0, 0));
        /* the applied grid stays, with no new copy each frame */
        Material shown = preview.renderer.material;
        // Another frame keeps the same material instance, so the grid is not applied again.
        Engine.frame(0.1f);
        Assert.Same(shown, preview.renderer.material);
    }

    [Fact]
    public void clickingBannersMovesTheSelection()
    {
        XModule first = build(0);
        // The second module starts at x 30, clear of the first one's 20 width.
        XModule second = build(30);
        Engine.frame();
        click(banner(first));
        Assert.Same(first, GlobalAbstraction.instance.getSelectedObject());
        Assert.Equal(SELECTION, colorOf(first.getCanvasBack().getCanvas()));
        click(banner(second));
        Assert.Same(second, GlobalAbstraction.instance.getSelectedObject());
        // Selecting the second banner returns the first to the canvas colour.
        Assert.Equal(CANVAS, colorOf(banner(first)));
        Assert.Equal(SELECTION, colorOf(second.getCanvasBack().getCanvas()));
    }

    [Fact]
    public void secondClickUnselectsAndClicksCountOnlyInSketchMode()
    {
        XModule xmodule = build(0);
        Engine.frame();
        click(banner(xmodule));
        // A second click on the selected banner unselects it.
        click(banner(xmodule));
        Assert.Null(GlobalAbstraction.instance.getSelectedObject());
        Assert.Equal(CANVAS, colorOf(xmodule.getCanvasBack().getCanvas()));

        // Clicks are ignored while building and in Render mode.
        GlobalAbstraction.instance.setBuilding(true);
        click(banner(xmodule));
        Assert.Null(GlobalAbstraction.instance.getSelectedObject());
        GlobalAbstraction.instance.setBuilding(false);

        GlobalAbstraction.instance.setApplicationMode(GlobalAbstraction.ApplicationMode.Render);
        click(banner(xmodule));
        Assert.Null(GlobalAbstraction.instance.getSelectedObject());
    }

    [Fact]
    public void hoveringABannerHighlightsItAndShowsItsTooltip()
    {
        XModule xmodule = build(0);
        Engine.frame();
        Input.mousePosition = new Vector3(300, 400, 0);
        Engine.pointed = banner(xmodule);
        Engine.frame();
        // The expected hover colour pulses between the two highlight colours by PingPong of twice
        // the time.
        Color pulse = Color.Lerp(Configuration.HIGHLIGHT_COLOR1, Configuration.HIGHLIGHT_COLOR2, Mathf.PingPong(Time.time * 2, 1));
        Assert.Equal(pulse, colorOf(banner(xmodule)));
        // Guards against a pulse that happens to equal the canvas colour, which would make the
        // check above pass trivially.
        Assert.NotEqual(CANVAS, pulse);
        var tooltip = Engine.drawn.Find(d => d.text == Configuration.CANVAS_TOOLTIP);
        // The tooltip sits 15 to the right of the mouse, with the mouse's y flipped into GUI
        // coordinates as Screen.height - 400.
        Assert.Equal(315, tooltip.rect.x);
        Assert.Equal(Screen.height - 400, tooltip.rect.y);

        Input.mouseButtons[0] = true;
        // Two frames with the button held select the banner, so the selection colour replaces the
        // highlight.
        Engine.frame();
        Engine.frame();
        Assert.Equal(SELECTION, colorOf(banner(xmodule)));

        Engine.pointed = null;
        // When the pointer leaves a selected banner, the tooltip goes and the selection colour
        // stays. An unselected banner returns to the canvas colour.
        Engine.frame();
        Assert.False(drew(Configuration.CANVAS_TOOLTIP));
        Assert.Equal(SELECTION, colorOf(banner(xmodule)));
        GlobalAbstraction.instance.clearSelectedObject();
        Engine.pointed = banner(xmodule);
        Engine.frame();
        Engine.pointed = null;
        Engine.frame();
        Assert.Equal(CANVAS, colorOf(banner(xmodule)));
    }

    [Fact]
    public void wheelAndKeysZoomTheCamera()
    {
        // A scroll of 1 sets the field of view to 75, and one frame with Minus held widens it by
        // 0.75.
        Input.axes["Mouse ScrollWheel"] = 1;
        Engine.frame();
        Assert.Equal(75, camera.fieldOfView);
        Input.axes.Clear();
        Input.keys.Add(KeyCode.Minus);
        Engine.frame();
        Assert.Equal(75.75f, camera.fieldOfView);
    }

    [Fact]
    public void zoomIsHeldBetween1And150AndStopsWhileTheMouseIsDisabled()
    {
        // The zoom is clamped at 1 and 150. With the mouse disabled, the wheel leaves it
        // unchanged.
        Input.axes["Mouse ScrollWheel"] = -10;
        Engine.frame();
        Assert.Equal(1, camera.fieldOfView);
        Input.axes["Mouse ScrollWheel"] = 20;
        Engine.frame();
        Assert.Equal(150, camera.fieldOfView);
        Mouse.disable = true;
        Input.axes["Mouse ScrollWheel"] = -1;
        Engine.frame();
        Assert.Equal(150, camera.fieldOfView);
    }

    [Fact]
    public void rightDragPansTheCameraAndHoldsTheDrag()
    {
        // A right drag of 0.5 and 0.25 moves the camera to (-1, -0.5), twice the motion in the
        // opposite direction. The pan holds the drag module while the button is down and gives it
        // back on release.
        Input.mouseButtons[Configuration.RIGHT_MOUSE_BUTTON] = true;
        Input.axes["Mouse X"] = 0.5f;
        Input.axes["Mouse Y"] = 0.25f;
        Engine.frame();
        assertNear(new Vector3(-1, -0.5f, 0), camera.transform.position);
        Assert.Equal(MouseDragUtil.MouseDragModule.TranslateScene, GlobalAbstraction.instance.getMouseDragModule());
        Input.mouseButtons[Configuration.RIGHT_MOUSE_BUTTON] = false;
        Engine.frame();
        Assert.Equal(MouseDragUtil.MouseDragModule.None, GlobalAbstraction.instance.getMouseDragModule());
    }

    [Fact]
    public void panIsRefusedWhileAnotherDragHoldsTheMouseOrItIsDisabled()
    {
        /* a drag module of a script that this part of the program does not hold */
        MouseDragUtil.MouseDragModule other = (MouseDragUtil.MouseDragModule)2;
        GlobalAbstraction.instance.setMouseDragModule(other);
        Input.mouseButtons[Configuration.RIGHT_MOUSE_BUTTON] = true;
        Input.axes["Mouse X"] = 0.5f;
        Engine.frame();
        // The pan leaves another script's drag module in place. With the mouse disabled, the
        // camera stays at the origin.
        Assert.Equal(other, GlobalAbstraction.instance.getMouseDragModule());
        GlobalAbstraction.instance.setMouseDragModule(MouseDragUtil.MouseDragModule.None);
        Mouse.disable = true;
        Engine.frame();
        assertNear(Vector3.zero, camera.transform.position);
        Assert.Equal(MouseDragUtil.MouseDragModule.None, GlobalAbstraction.instance.getMouseDragModule());
    }

    [Fact]
    public void coordinateTextBoxShowsTheDimensionsAndFades()
    {
        // Resetting around a 0.5 s frame leaves the box fully faded.
        RenderCoordinateTextBox.reset();
        Engine.frame(0.5f);
        RenderCoordinateTextBox.reset();
        Assert.Equal(0, Engine.drawn[^1].color.a);
        // Width 20 and height 15 read as 200 cm and 150 cm. The alpha moves by 0.75 over a 0.2 s
        // frame, is clamped at 1, and after a reset fades back down to 0.25.
        RenderCoordinateTextBox.renderCoordinateTextBox(Vector3.zero, new Vector3(20, 0, 0), new Vector3(20, 15, 0));
        RenderCoordinateTextBox.renderTextBox();
        Engine.frame(0.2f);
        RenderCoordinateTextBox.renderTextBox();
        Assert.Equal(0.75f, Engine.drawn[^1].color.a, 4);
        Assert.Equal("Width: 200 cm\nHeight: 150 cm", Engine.drawn[^1].text);
        Engine.frame(0.4f);
        RenderCoordinateTextBox.renderTextBox();
        Assert.Equal(1, Engine.drawn[^1].color.a);
        RenderCoordinateTextBox.reset();
        Engine.frame(0.2f);
        RenderCoordinateTextBox.reset();
        Assert.Equal(0.25f, Engine.drawn[^1].color.a, 4);
        // The box sits in the lower right of the screen in GUI coordinates, 130 by 45.
        Assert.Equal(new Rect(Screen.width - 145, Screen.height - 50, 130, 45), Engine.drawn[^1].rect);
    }

    [Fact]
    public void dimensionsAndHeightsInCmAndInches()
    {
        Vector3 width = new Vector3(20, 0, 0);
        // With no height, only the width line is shown. An accessory at y 0.2 reads as a height of
        // 0 cm.
        Assert.Equal("Width: 200 cm", ObjectCoordinate.getDimensionsAsString(Vector3.zero, width, Vector3.zero));
        RenderCoordinateTextBox.renderHeightOfAccessory(new Vector3(3, 0.2f, 4));
        RenderCoordinateTextBox.renderTextBox();
        Assert.Equal("Height: 0 cm", Engine.drawn[^1].text);
        // With US units on, the same 20 by 15 reads as 80 by 60 inches.
        StartupWizard.us = true;
        Assert.Equal("Width: 80\"\nHeight: 60\"", ObjectCoordinate.getDimensionsAsString(Vector3.zero, width, new Vector3(20, 15, 0)));
        RenderCoordinateTextBox.renderHeightOfAccessory(new Vector3(3, 15, 4));
        RenderCoordinateTextBox.renderTextBox();
        Assert.Equal("Height: 60\"", Engine.drawn[^1].text);
    }

    [Fact]
    public void drawLinesDrawsAndClearsAGuideLine()
    {
        GameObject line = Configuration.getLineRenderers()[2];
        // A line gets two positions ending at the given point and the configured width. Clearing
        // it sets the count to 0.
        DrawLines.drawLine(line, Vector3.zero, new Vector3(20, 0, 0));
        LineRenderer lineRenderer = (LineRenderer)line.renderer;
        Assert.Equal(2, lineRenderer.positionCount);
        Assert.Equal(new Vector3(20, 0, 0), lineRenderer.GetPosition(1));
        Assert.Equal(Configuration.lineWidth, lineRenderer.startWidth);
        DrawLines.clearLines(line);
        Assert.Equal(0, lineRenderer.positionCount);
        // Clearing the engine makes getLineRenderers hand out a new object in place of the old
        // one.
        Engine.clear();
        Assert.NotSame(line, Configuration.getLineRenderers()[2]);
    }
}
