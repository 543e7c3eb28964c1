/*
 * Stand-in for Unity's engine (UnityEngine): input, time, the screen, the immediate GUI and the
 * engine's own frame. Nothing is drawn: GUI keeps what each frame drew, and the caller sets the
 * pointer, buttons, keys and axes as a person would, and says which object is under the
 * pointer, since there is no physics.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Minus, Period, KeypadMinus, KeypadPlus }

    public static class Input
    {
        /* In pixels, from the lower left of the screen. */
        public static Vector3 mousePosition;
        public static bool[] mouseButtons = new bool[3];
        public static List<KeyCode> keys = new List<KeyCode>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetMouseButton(int button)
        {
            return mouseButtons[button];
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    public class GUIContent
    {
        public string text = "";
    }

    /**
     * Positions run down from the top of the screen.
     */
    public static class GUI
    {
        public static bool enabled = true;
        public static Color color = new Color(1, 1, 1, 1);

        public static void Box(Rect position, GUIContent content)
        {
            Engine.drawn.Add((position, content.text, color));
        }

        /**
         * True in the frame in which the left button went down over it.
         */
        public static bool Button(Rect position, string text)
        {
            Engine.drawn.Add((position, text, color));
            return Engine.clicked && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }
    }

    /**
     * The engine's own part, which Unity runs and no script calls.
     */
    public static class Engine
    {
        /* The object under the pointer. */
        public static GameObject pointed;

        /* What GUI drew in the last frame. */
        public static List<(Rect rect, string text, Color color)> drawn = new List<(Rect rect, string text, Color color)>();

        internal static bool clicked;
        private static bool wasPressed;
        private static GameObject lastPointed;

        /**
         * One frame: time goes on, Start once and then Update on each active MonoBehaviour, the
         * pointer's OnMouseExit, OnMouseOver and OnMouseDown, then OnGUI.
         */
        public static void frame(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            clicked = Input.GetMouseButton(0) && !wasPressed;
            wasPressed = Input.GetMouseButton(0);
            foreach (MonoBehaviour behaviour in behaviours())
            {
                if (!behaviour.started && behaviour)
                {
                    behaviour.started = true;
                    behaviour.receive("Start");
                }
            }
            send("Update");
            if (lastPointed && lastPointed != pointed)
            {
                lastPointed.SendMessage("OnMouseExit");
            }
            lastPointed = pointed;
            if (pointed && pointed.activeInHierarchy)
            {
                pointed.SendMessage("OnMouseOver");
                if (clicked)
                {
                    pointed.SendMessage("OnMouseDown");
                }
            }
            drawn.Clear();
            send("OnGUI");
        }

        /**
         * Destroys every object of the scene and lets go of the pointer, buttons, keys and axes.
         */
        public static void clear()
        {
            foreach (GameObject gameObject in GameObject.scene.ToList())
            {
                Object.Destroy(gameObject);
            }
            pointed = lastPointed = null;
            Input.mousePosition = Vector3.zero;
            Input.mouseButtons = new bool[3];
            Input.keys.Clear();
            Input.axes.Clear();
            wasPressed = false;
            drawn.Clear();
        }

        private static List<MonoBehaviour> behaviours()
        {
            return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        private static void send(string methodName)
        {
            foreach (MonoBehaviour behaviour in behaviours())
            {
                if (behaviour && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.receive(methodName);
                }
            }
        }
    }
}
