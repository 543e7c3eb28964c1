/*
 * Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the objects of a scene,
 * their hierarchy of transforms, their components, messages and resources, as X-Sketch's
 * scripts call them. There are no meshes, no physics and nothing is drawn; missing art is a
 * blank placeholder. Scale is not handed on from a parent to its children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum PrimitiveType { Plane, Cube }

    public enum Space { World, Self }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        /**
         * Removes a GameObject and its children from the scene; a destroyed object tests as null.
         */
        public static void Destroy(Object obj)
        {
            // Unlike Unity, which destroys at the end of the frame and also accepts components,
            // this stub destroys at once and ignores anything but a GameObject.
            if (obj is GameObject gameObject)
            {
                gameObject.destroy();
            }
        }

        /**
         * Clones a GameObject with its children and components, named "<name>(Clone)".
         */
        public static Object Instantiate(Object original)
        {
            // Unlike Unity, anything other than a GameObject throws InvalidCastException here.
            return ((GameObject)original).copy(null);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = (object)a == null || a.destroyed;
            bool bIsNull = (object)b == null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        /* The objects of the scene, in the order they were made; prefabs are not in it. */
        internal static List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        public Transform transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)add(new Transform());
            scene.Add(this);
        }

        public Renderer renderer
        {
            get { return components.OfType<Renderer>().FirstOrDefault(); }
        }

        public Camera camera
        {
            get { return components.OfType<Camera>().FirstOrDefault(); }
        }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /**
         * Returns the first active object of that name, or null.
         */
        public static GameObject Find(string name)
        {
            // Unity also reads a name containing '/' as a path through the hierarchy; this stub
            // only matches whole names.
            return scene.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject primitive = new GameObject(type.ToString());
            primitive.add(new Renderer());
            return primitive;
        }

        /**
         * Adds a component of the type of that name, looked up in every loaded assembly.
         */
        public Component AddComponent(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className) ?? assembly.GetType("UnityEngine." + className);
                if (type != null && typeof(Component).IsAssignableFrom(type))
                {
                    return add((Component)Activator.CreateInstance(type));
                }
            }
            return null;
        }

        internal Component add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /**
         * Calls the method of that name on every MonoBehaviour of this object.
         */
        public void SendMessage(string methodName)
        {
            // Unity reports an error when no script has the method; this stub does nothing in that
            // case.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.receive(methodName);
            }
        }

        /**
         * Calls the method of that name on every MonoBehaviour of this object and of its children.
         */
        public void BroadcastMessage(string methodName)
        {
            SendMessage(methodName);
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.BroadcastMessage(methodName);
            }
        }

        internal void destroy()
        {
            destroyed = true;
            scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.destroy();
            }
            transform.parent = null;
        }

        internal GameObject copy(Transform parent)
        {
            GameObject clone = new GameObject(parent == null ? name + "(Clone)" : name);
            clone.activeSelf = activeSelf;
            clone.transform.parent = parent;
            clone.transform.localPosition = parent == null ? transform.position : transform.localPosition;
            clone.transform.localRotation = parent == null ? transform.rotation : transform.localRotation;
            clone.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                if (component != transform)
                {
                    component.copyTo(clone);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.copy(clone.transform);
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        /**
         * A component's name is its object's.
         */
        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return gameObject.renderer; }
        }

        public Camera camera
        {
            get { return gameObject.camera; }
        }

        internal virtual Component copyTo(GameObject target)
        {
            return target.add((Component)MemberwiseClone());
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component copyTo(GameObject target)
        {
            MonoBehaviour clone = (MonoBehaviour)base.copyTo(target);
            clone.started = false;
            return clone;
        }

        /**
         * Calls the method of that name, private ones included, on the most derived type that has it.
         */
        internal void receive(string methodName)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    /**
     * Position and rotation are the world's; localPosition and localRotation are to the parent.
     */
    public class Transform : Component
    {
        private Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /**
         * Setting the parent keeps the world position and rotation.
         */
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            // Unlike Unity, the parent's scale is not applied to the child's local position.
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
        {
            Quaternion turn = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            if (relativeTo == Space.Self)
            {
                localRotation = localRotation * turn;
            }
            else
            {
                rotation = turn * rotation;
            }
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            Vector3 move = new Vector3(x, y, z);
            position = position + (relativeTo == Space.Self ? rotation * move : move);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        private Material sharedMaterial = new Material((Shader)null) { name = "Default-Material" };
        private bool instanced;

        /**
         * Read, it is this renderer's own copy of the material set, named "<name> (Instance)".
         */
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
                    instanced = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                instanced = false;
            }
        }

        internal override Component copyTo(GameObject target)
        {
            Renderer clone = (Renderer)base.copyTo(target);
            clone.instanced = false;
            return clone;
        }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[0];
        public Color startColor;
        public Color endColor;
        public float startWidth;
        public float endWidth;

        public int positionCount
        {
            get { return positions.Length; }
        }

        public void SetVertexCount(int count)
        {
            Array.Resize(ref positions, count);
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }

        public void SetWidth(float start, float end)
        {
            startWidth = start;
            endWidth = end;
        }
    }

    public class Camera : Component
    {
        public Color backgroundColor;
        public float fieldOfView = 60;

        public static Camera[] allCameras
        {
            get { return GameObject.scene.Where(g => g.activeInHierarchy && g.camera != null).Select(g => g.camera).ToArray(); }
        }
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Vector2 mainTextureOffset = new Vector2(0, 0);

        /// <summary>
        /// The shader is ignored here; Unity keeps it in the material.
        /// </summary>
        public Material(Shader shader)
        {
            name = "";
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTextureScale = source.mainTextureScale;
            mainTextureOffset = source.mainTextureOffset;
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            // Unity returns null for a shader name it does not know; this stub always returns a
            // new one.
            return new Shader { name = name };
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUISkin : Object
    {
    }

    public static class Resources
    {
        private static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /**
         * Missing art is a blank placeholder: a material of that name where the path names a
         * material, else a prefab with a renderer; the same object for the same path.
         */
        public static Object Load(string path)
        {
            // Unity returns null for a missing path; this stub always makes a placeholder.
            if (!loaded.ContainsKey(path))
            {
                string name = path.Substring(path.LastIndexOf('/') + 1);
                if (name.Contains("Material"))
                {
                    loaded[path] = new Material((Shader)null) { name = name };
                }
                else
                {
                    GameObject prefab = new GameObject(name);
                    GameObject.scene.Remove(prefab);
                    prefab.add(new Renderer());
                    loaded[path] = prefab;
                }
            }
            return loaded[path];
        }
    }
}
