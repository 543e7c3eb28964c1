/*
 * Wraps a scene object as an Element and keeps a texture beside it; this class only stores the
 * texture and never applies it to the object.
 */
using UnityEngine;

public class Canvas : Element
{
    public Canvas(GameObject canvas)
        : base(canvas)
    {

    }
    public GameObject getCanvas()
    {
        return base.getElement();
    }

    Texture imageTexture;
    public void setImageTexture(Texture imageTexture)
    {
        this.imageTexture = imageTexture;
    }
    public Texture getImageTexture()
    {
        return imageTexture;
    }
}
