/**
 * Generates the unique ids of the Elements.
 */
public class IDGenerator
{
    private static long nextID = 0;

    /**
     * @return the next unique id.
     */
    public static long getNext()
    {
        return nextID++;
    }
}
