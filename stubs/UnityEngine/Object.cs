// Stand-in of the Unity engine: objects, components and behaviours, only as far as the game's scripts use them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null and for a destroyed object, as in Unity.
        public static implicit operator bool(Object obj)
        {
            return obj != null && !(obj is Component c ? c.gameObject : obj).destroyed;
        }

        // The GameObject leaves the scene at the end of the frame, or once that many seconds of scaled game time have passed.
        public static void Destroy(Object obj, float t = 0)
        {
            Host.destroys.Add(((GameObject)obj, Host.time + t));
        }

        // Copies the original's GameObject with a copy of each component and returns the copy's match of the original.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject from = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag, layer = from.layer };
            copy.transform.position = position;
            foreach (Component c in from.components.Skip(1))
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return original is GameObject ? copy : copy.components[from.components.IndexOf((Component)original)];
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public bool active
        {
            get { return activeSelf; }
            set { SetActive(value); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or not, on each MonoBehaviour of the object; no receiver is no error.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Receive(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal void Receive(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
            {
                method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPosition;

        // A child keeps its offset from its parent, so moving the parent moves it.
        public Vector3 position
        {
            get { return parent != null ? parent.position + localPosition : localPosition; }
            set { localPosition = parent != null ? value - parent.position : value; }
        }

        public Transform Find(string name)
        {
            return children.FirstOrDefault(child => child.gameObject.name == name);
        }
    }

    public class Texture : Object
    {
    }
}
