// Stand-in for the Unity engine (UnityEngine), which cannot run here. It keeps objects, their
// hierarchy and components, calls the behaviours' messages as the engine does, runs Invokes on
// scaled time, loads Resources from the output folder, keeps PlayerPrefs in memory, plays no sound
// and records the scenes asked for. Time.RunFrame is its own: it runs one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here: any other Object, such as a component, fails
            // this cast, while Unity copies a component's whole GameObject and returns the new
            // component.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.Refresh();
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        // Only whole objects are destroyed here, at once rather than at the frame's end.
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.Kill();
            go.transform.m_parent?.m_children.Remove(go.transform);
        }
    }

    public sealed class GameObject : Object
    {
        private static readonly List<GameObject> s_live = new List<GameObject>();
        private readonly List<Component> m_components = new List<Component>();
        private bool m_active = true;
        internal bool m_asset;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            s_live.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf => m_active;
        public bool activeInHierarchy => m_active && !m_asset && (transform.m_parent == null || transform.m_parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            m_active = value;
            Refresh();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Refresh();
            return c;
        }

        public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This stub matches the whole name only; Unity's GameObject.Find also treats a name
        /// containing '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => s_live.Find(go => go.name == name && go.activeInHierarchy);

        private void Attach(Component c)
        {
            c.gameObject = this;
            m_components.Add(c);
        }

        // Awake and OnEnable for the behaviours here and below that have become active, OnDisable
        // for those that have stopped.
        internal void Refresh()
        {
            bool active = activeInHierarchy;
            foreach (Component c in m_components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.m_enabled == active)
                    continue;
                if (!b.m_awake)
                {
                    b.m_awake = true;
                    MonoBehaviour.s_awake.Add(b);
                    b.Call("Awake");
                }
                b.m_enabled = active;
                b.Call(active ? "OnEnable" : "OnDisable");
            }
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.Refresh();
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { m_active = m_active };
            Transform t = copy.transform;
            t.localPosition = transform.localPosition;
            t.localEulerAngles = transform.localEulerAngles;
            t.localScale = transform.localScale;
            t.m_parent = parent;
            parent?.m_children.Add(t);
            foreach (Component c in m_components)
            {
                if (!(c is Transform))
                    copy.Attach(c.Copy());
            }
            foreach (Transform child in transform.m_children)
                child.gameObject.Copy(t);
            return copy;
        }

        internal void Kill()
        {
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.Kill();
            foreach (Component c in m_components)
            {
                if (!(c is MonoBehaviour b) || !b.m_awake)
                    continue;
                if (b.m_enabled)
                {
                    b.m_enabled = false;
                    b.Call("OnDisable");
                }
                b.Call("OnDestroy");
                MonoBehaviour.s_awake.Remove(b);
            }
            s_live.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;

        public Transform parent => m_parent;
        public int childCount => m_children.Count;
        public Transform GetChild(int index) => m_children[index];
        public void SetParent(Transform p) => SetParent(p, true);

        // There is no world space here: the local values stay either way.
        public void SetParent(Transform p, bool worldPositionStays)
        {
            m_parent?.m_children.Remove(this);
            m_parent = p;
            p?.m_children.Add(this);
            gameObject.Refresh();
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
                t = t?.m_children.Find(c => c.gameObject.name == part);
            return t;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero => new Vector3();
        public static Vector3 one => new Vector3 { x = 1, y = 1, z = 1 };
    }

    public class MonoBehaviour : Component
    {
        private class Invocation
        {
            public string method;
            public float due, rate;
        }

        internal static readonly List<MonoBehaviour> s_awake = new List<MonoBehaviour>();
        internal bool m_awake, m_enabled, m_started;
        private List<Invocation> m_invokes = new List<Invocation>();

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            m_invokes.Add(new Invocation { method = methodName, due = Time.time + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => m_invokes.RemoveAll(i => i.method == methodName);

        internal void RunInvokes()
        {
            foreach (Invocation i in m_invokes.ToArray())
            {
                while (m_enabled && i.due <= Time.time && m_invokes.Contains(i))
                {
                    if (i.rate > 0)
                        i.due += i.rate;
                    else
                        m_invokes.Remove(i);
                    Call(i.method);
                }
            }
        }

        internal void Call(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal override Component Copy()
        {
            MonoBehaviour b = (MonoBehaviour)base.Copy();
            b.m_awake = b.m_enabled = b.m_started = false;
            b.m_invokes = new List<Invocation>();
            return b;
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float timeScale = 1f;

        // The stand-in's own: one frame of the given length, as the engine's loop runs it.
        public static void RunFrame(float seconds)
        {
            time += seconds * timeScale;
            MonoBehaviour[] behaviours = MonoBehaviour.s_awake.ToArray();
            foreach (MonoBehaviour b in behaviours)
                b.RunInvokes();
            foreach (MonoBehaviour b in behaviours.Where(b => b.m_enabled && !b.m_started))
            {
                b.m_started = true;
                b.Call("Start");
            }
            foreach (string message in new[] { "Update", "LateUpdate" })
            {
                foreach (MonoBehaviour b in behaviours.Where(b => b.m_enabled))
                    b.Call(message);
            }
        }
    }

    // Reads Resources/ in the output folder. A view (.prefab) is one line a node: its path from
    // the root ("." for the root) and its component types by name.
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (s_loaded.TryGetValue(path, out Object asset))
                return asset;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".prefab"))
                asset = LoadView(File.ReadAllLines(file + ".prefab"));
            else if (File.Exists(file + ".csv"))
                asset = new TextAsset { text = File.ReadAllText(file + ".csv") };
            else if (File.Exists(file + ".wav"))
                asset = new AudioClip();
            else
                return null;
            asset.name = Path.GetFileName(path);
            return s_loaded[path] = asset;
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        private static GameObject LoadView(string[] lines)
        {
            GameObject root = new GameObject("") { m_asset = true };
            foreach (string line in lines)
            {
                string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                GameObject go = root;
                int slash = parts[0].LastIndexOf('/');
                if (parts[0] != ".")
                {
                    go = new GameObject(parts[0].Substring(slash + 1));
                    go.transform.SetParent(slash < 0 ? root.transform : root.transform.Find(parts[0].Substring(0, slash)));
                }
                for (int i = 1; i < parts.Length; i++)
                    go.AddComponent(FindComponentType(parts[i]));
            }
            return root;
        }

        private static Type FindComponentType(string name) => AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
            .First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AudioClip : Object
    {
    }

    // There is no sound device here: it plays nothing.
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => s_values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => s_values[key] = value;
        public static string GetString(string key, string defaultValue = "") => s_values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => s_values[key] = value;
        public static void DeleteAll() => s_values.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // There are no scenes here: it records the name asked for.
    public static class SceneManager
    {
        private static Scene s_active;

        /// <summary>
        /// Unity's LoadScene completes in the next frame and destroys the current scene's objects;
        /// this stub changes the active name at once and destroys nothing.
        /// </summary>
        public static void LoadScene(string sceneName) => s_active.name = sceneName;
        public static Scene GetActiveScene() => s_active;
    }
}
