/**
 * The mouse as the selection scripts use it.
 */
public class Mouse
{
    /*
     * While true, the camera scripts leave the mouse and the keys alone.
     */
    public static bool disable = false;

    /// <summary>
    /// Each Mouse keeps its own button; disable is static and holds for all of them.
    /// </summary>
    private int button;

    /**
     * @param button The mouse button.
     */
    public Mouse(int button)
    {
        this.button = button;
    }
}
