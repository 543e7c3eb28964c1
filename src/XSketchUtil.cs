/**
 * The flow of the sketch.
 */
public class XSketchUtil
{
    /**
     * Rebuilds every XModule of the model from its configuration. The model holds a parent
     * before its top children, as a top child is built on a parent that stands.
     */
    public static void updateFlow()
    {
        XModule[] xmodules = GlobalAbstraction.instance.getAllXModules();
        GlobalAbstraction.instance.setBuilding(true);
        for (int i = 0; i < xmodules.Length; i++)
        {
            XModuleUtils.createXModule(xmodules[i].getConfiguration());
        }
        GlobalAbstraction.instance.setBuilding(false);
    }
}
