using UnityEngine;

/**
 * Selection script that is attached to a Canvas
 */
public class CanvasScript : AbstractSelectionScript
{
    /**
     * Called when the mouse button is pressed over the GameObject's collider.
     */
    private void OnMouseDown()
    {
        if (GlobalAbstraction.instance.isBuilding())
            return;

        /*
         * Selection of a XModule can only be done in sketch mode.
         */
        if (!GlobalAbstraction.instance.isSketchMode())
            return;

        if (Input.GetMouseButton(Configuration.LEFT_MOUSE_BUTTON))
        {
            selectXModule();
        }
    }

    private void OnMouseOver()
    {
        if (GlobalAbstraction.instance.isBuilding())
            return;

        /*
         * Selection of a XModule can only be done in sketch mode.
         */
        if (!GlobalAbstraction.instance.isSketchMode())
            return;

        if ((GlobalAbstraction.instance.getSelectedObject() != null) && GlobalAbstraction.instance.getSelectedObject().getID().Equals(transform.parent.transform.name))
        {
            transform.renderer.material.color = Configuration.SELECTION_COLOR;
        }
        else
        {
            transform.renderer.material.color = Color.Lerp(Configuration.HIGHLIGHT_COLOR1, Configuration.HIGHLIGHT_COLOR2, Mathf.PingPong(Time.time * 2, 1));
        }

        showTooltipBox = true;
    }


    public void selectXModule()
    {
        /*
         * If the XModule is already selected then unselect it. Otherwise select the XModule .
         */
        if ((GlobalAbstraction.instance.getSelectedObject() != null) && GlobalAbstraction.instance.getSelectedObject().getID().Equals(transform.parent.transform.name))
        {
            XModule oldXModule = GlobalAbstraction.instance.getSelectedObject();
            GlobalAbstraction.instance.clearSelectedObject();
            XModuleUtils.refreshColors(oldXModule);
        }
        else
        {
            /*
             * Also remember the old XModule if any to revert the color after new selection. 
             */
            XModule oldXModule = null;

            if (GlobalAbstraction.instance.getSelectedObject() != null)
            {
                oldXModule = GlobalAbstraction.instance.getSelectedObject();
            }

            /*
             * Select new XModule.
             */
            GlobalAbstraction.instance.setSelectedObject(transform.parent.transform.name);

            XModule newXModule = GlobalAbstraction.instance.getSelectedObject();
            XModuleUtils.refreshColors(newXModule);

            /*
             * Revert old XModules color.
             */
            if (oldXModule != null)
            {
                XModuleUtils.refreshColors(oldXModule);
            }
        }
    }

    protected override void updateColors()
    {
        if (xmodule == null)
            return;

        if (GlobalAbstraction.instance.isSelected(xmodule.getID()))
        {
            transform.renderer.material.color = Configuration.SELECTION_COLOR;
        }
        else
        {
            transform.renderer.material.color = Configuration.CANVAS_COLOR;
        }
    }

    protected override string getTooltipText()
    {
        return Configuration.CANVAS_TOOLTIP;
    }
}
