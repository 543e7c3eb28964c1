/**
 * The choices of the startup wizard that the sketch is built with.
 */
public class StartupWizard
{
    public static bool us = false;
    public static bool toggle10x10 = true;
    public static bool toggle15x15 = false;
    public static bool toggle20x20 = false;
    public static bool toggle25x25 = false;
    public static string sketch_title = "";

    /*
     * Width and length of the floor in m, longest module in cm.
     */
    public static float widthSliderValue = 10;
    public static float lengthSliderValue = 10;
    public static float maxLengthSliderValue = 100;

    /**
     * @return the width of the floor in m.
     */
    public static float getWidthSliderValue()
    {
        return widthSliderValue;
    }

    /**
     * @return the length of the floor in m.
     */
    public static float getLengthSliderValue()
    {
        return lengthSliderValue;
    }

    /**
     * @return the length of the longest module in cm.
     */
    public static float getMaxLengthSliderValue()
    {
        return maxLengthSliderValue;
    }
}
