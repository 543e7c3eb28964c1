using System.Collections;

public class ElementHelper
{

    public ElementHelper() { 
    
    }

    /*adds NON NULL visible elements to the list*/
    public static void AddElementsToList(ArrayList list, Element[] elements)
    {
        // The array must not be null, unlike in setVisible. Hidden entries are skipped, and the
        // list is only appended to, never cleared.
        for (int i = 0; i < elements.Length; i++)
        {
            if (elements[i] != null && elements[i].isVisible())
            {
                list.Add(elements[i]);
            }
        }
    }

    /*sets the visibility of the NON NULL elements*/
    public static void setVisible(Element[] elements, bool visible)
    {
        if (elements != null && elements.Length > 0)
        {
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] != null)
                {
                    elements[i].setVisible(visible);
                }
            }
        }
    }
}
