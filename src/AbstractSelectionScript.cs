using UnityEngine;

/**
 * Every Visualization element has a AbstractSelectionScript attached to
 * it. A selection script extends the functionality of visualization the
 * elements.
 */
public abstract class AbstractSelectionScript : MonoBehaviour 
{
    protected GameObject scene;
    protected XModule xmodule;
    /**
     * Boolean indicating whether or not the coordinate textbox should be displayed.
     */
    protected bool showCoordinateTextBox = false;

    /**
     * Boolean indicating wetherh or not the tooltip textbox should be displayed.
     */
    protected bool showTooltipBox = false;

    protected static Mouse mouse;

    protected abstract void updateColors();

    protected abstract string getTooltipText();

    /**
     * Called before Update and FixedUpdate but after Awake
     * 
     */
    private void Start()
    {
        scene = GameObject.Find(Configuration.SCENE_CONST);

        xmodule = GlobalAbstraction.instance.getObjectFromModel(transform.parent.name);

        mouse = new Mouse(Configuration.LEFT_MOUSE_BUTTON);			
    }

    /**
     * Called every frame if the GameObject is Active.
     */
    private void Update()
    {
    }

    /**
     * Called when the mouse is not over the GameObject's collider anymore.
     * 
     */
    private void OnMouseExit()
    {
        XModuleUtils.refreshColors(xmodule);
        showTooltipBox = false;
    }

    /**
     * After OnMouseEnter is called, it gets called every frame while the mouse is over the GameObject's collider
     * 
     */
    private void OnMouseOver()
    {

        if (GlobalAbstraction.instance.isBuilding())
            return;

        transform.renderer.material.color = Color.Lerp(Configuration.HIGHLIGHT_COLOR1, Configuration.HIGHLIGHT_COLOR2, Mathf.PingPong(Time.time * 2, 1));

        showTooltipBox = true;
    }

    private void OnGUI()
    {
        if (showTooltipBox || showCoordinateTextBox)
        {
            GUI.enabled = true;
        }

        if (showTooltipBox && getTooltipText() != null)
        {
            RenderTooltipBox.renderTextBox(Input.mousePosition, getTooltipText());
        }

        if (showCoordinateTextBox)
        {
            RenderCoordinateTextBox.renderTextBox();
        }
    }
}
