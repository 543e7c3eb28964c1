/*
 * Stand-in for LeanTween, a Unity tweening package that no registry serves: the fade of an
 * LTRect's alpha over seconds of Time.time, as RenderCoordinateTextBox calls it.
 */
using System;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad }

public class LTRect
{
    private Rect area;
    private float value = 1;
    internal LTDescr tween;

    public LTRect(float x, float y, float width, float height)
    {
        area = new Rect(x, y, width, height);
    }

    /**
     * The alpha where the running fade has brought it by now.
     */
    public float alpha
    {
        get
        {
            if (tween != null)
            {
                value = tween.valueAt(Time.time);
            }
            return value;
        }
    }

    public void setAlpha(float alpha)
    {
        tween = null;
        value = alpha;
    }

    /**
     * The area to draw in; what is drawn in it takes its alpha, through GUI.color.
     */
    public Rect rect
    {
        get
        {
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
            return area;
        }
    }
}

public class LTDescr
{
    private float from;
    private float to;
    private float start;
    private float time;
    private LeanTweenType ease = LeanTweenType.linear;

    internal LTDescr(float from, float to, float start, float time)
    {
        this.from = from;
        this.to = to;
        this.start = start;
        this.time = time;
    }

    public LTDescr setEase(LeanTweenType ease)
    {
        this.ease = ease;
        return this;
    }

    internal float valueAt(float now)
    {
        float t = Math.Clamp((now - start) / time, 0, 1);
        if (ease == LeanTweenType.easeOutQuad)
        {
            t = t * (2 - t);
        }
        return from + (to - from) * t;
    }
}

public static class LeanTween
{
    /**
     * Fades the rect's alpha from where it is to the given one over time seconds.
     */
    public static LTDescr alpha(LTRect rect, float to, float time)
    {
        rect.tween = new LTDescr(rect.alpha, to, Time.time, time);
        return rect.tween;
    }
}
