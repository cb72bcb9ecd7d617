// Stand-in of the Unity engine: the host's side, which Unity's player does from its scenes and build settings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static double time;
        public static bool quit;
        internal static string pending;
        internal static HashSet<string> pressed = new HashSet<string>();
        internal static List<(GameObject obj, double due)> destroys = new List<(GameObject, double)>();
        static Dictionary<string, (string name, Action build)> scenes = new Dictionary<string, (string, Action)>(StringComparer.OrdinalIgnoreCase);

        // A scene's builder under its name, as Unity's build settings hold it. Names match without regard to case.
        public static void AddScene(string name, Action build)
        {
            scenes[name] = (name, build);
        }

        // Every object of the old scene goes, and the new scene is built.
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var scene))
            {
                throw new ArgumentException("no scene named " + name);
            }
            objects.ForEach(obj => obj.destroyed = true);
            objects.Clear();
            destroys.Clear();
            Application.loadedLevelName = scene.name;
            scene.build();
        }

        // The key or button is down during the next frame.
        public static void Press(string key)
        {
            pressed.Add(key);
        }

        public static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(obj => obj.activeSelf).SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
        }

        public static void Frame()
        {
            // A state that the controller names plays out and moves on to its next state.
            foreach (Animator animator in objects.SelectMany(obj => obj.components.OfType<Animator>()))
            {
                if (animator.table.TryGetValue(animator.state, out string next))
                {
                    animator.state = next;
                }
            }
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                behaviour.Receive("Awake");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                behaviour.Receive("Start");
            }
            if (Time.timeScale > 0)
            {
                Behaviours().Where(b => b.enabled && b.started).ToList().ForEach(b => b.Receive("FixedUpdate"));
            }
            Behaviours().Where(b => b.enabled && b.started).ToList().ForEach(b => b.Receive("Update"));
            pressed.Clear();
            time += Time.fixedDeltaTime * Time.timeScale;
            foreach (var destroy in destroys.Where(d => d.due <= time + 1e-6).ToList())
            {
                destroys.Remove(destroy);
                Remove(destroy.obj);
            }
        }

        static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            objects.Remove(obj);
            obj.transform.children.ForEach(child => Remove(child.gameObject));
        }

        // What Unity's physics does when an object enters a trigger: by comes to obj, and each hears of the other.
        public static void Contact(GameObject obj, GameObject by)
        {
            by.transform.position = obj.transform.position;
            obj.SendMessage("OnTriggerEnter2D", by.GetComponent<Collider2D>());
            by.SendMessage("OnTriggerEnter2D", obj.GetComponent<Collider2D>());
        }

        public static GameObject Child(GameObject parent, string name, Vector3 offset)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            parent.transform.children.Add(child.transform);
            child.transform.position = parent.transform.position + offset;
            return child;
        }

        // A GameObject held out of the scene, for Instantiate.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        // A fresh run: no scene, no saved values, normal time.
        public static void Reset()
        {
            objects.Clear();
            destroys.Clear();
            pressed.Clear();
            PlayerPrefs.values.Clear();
            pending = null;
            quit = false;
            time = 0;
            Time.timeScale = 1;
        }
    }

    public partial class Animator
    {
        public string state;
        public Dictionary<string, string> table = new Dictionary<string, string>();
    }

    public partial class Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }
}
