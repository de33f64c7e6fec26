// Stand-in for Unity's UnityEngine: objects, components, the frame loop and coroutines on simulated time.
// Only what Futbol calls, and the engine's own work beneath it. Not Unity's code; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        // Clones the original's object with its children under the parent; references inside the copy point at the copy.
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = source.CloneTree(parent, map);
            copy.name = source.name + "(Clone)";
            foreach (var component in map.Values.OfType<Component>())
                component.Remap(map);
            Engine.Wake(copy);
            return (T)map[original];
        }

        public static void DestroyImmediate(Object obj)
        {
            // Only a GameObject is accepted here, whereas Unity's DestroyImmediate also destroys a
            // component passed to it.
            var go = (GameObject)obj;
            go.transform.parent?.children.Remove(go.transform);
            go.Destroy();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (!Engine.loading) Engine.Wake(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            T found = GetComponent<T>();
            foreach (Transform child in transform)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Wake(this);
            else foreach (var b in Behaviours()) b.coroutines.Clear();
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        internal IEnumerable<MonoBehaviour> Behaviours() =>
            components.OfType<MonoBehaviour>().Concat(transform.children.SelectMany(c => c.gameObject.Behaviours()));

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { layer = layer, activeSelf = activeSelf };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components.Where(c => c != transform))
            {
                var clone = component.Clone(copy);
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in transform)
                child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }

        internal void Destroy()
        {
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            foreach (var b in components.OfType<MonoBehaviour>()) b.coroutines.Clear();
            Engine.objects.Remove(this);
            foreach (var child in transform.children.ToList()) child.gameObject.Destroy();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal Component Clone(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            if (clone is MonoBehaviour b) { b.coroutines = new List<Coroutine>(); b.awoken = b.started = false; }
            return clone;
        }

        internal void Remap(Dictionary<Object, Object> map)
        {
            for (var type = GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetValue(this) is Object o && map.TryGetValue(o, out var copy))
                        field.SetValue(this, copy);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        // No rotation here, and a parent's scale does not move its children.
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal double wake;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine { routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        public void StopAllCoroutines() => coroutines.Clear();

        internal void RunCoroutines()
        {
            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && c.frame != Engine.frame && Engine.time + 1e-9 >= c.wake)
                    Advance(c);
        }

        void Advance(Coroutine c)
        {
            c.frame = Engine.frame;
            // Any yielded value other than WaitForSeconds, including a nested IEnumerator, only
            // waits one frame here; Unity runs a nested routine to its end first.
            if (!c.routine.MoveNext()) coroutines.Remove(c);
            else c.wake = c.routine.Current is WaitForSeconds w ? Engine.time + w.seconds : 0;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts a fixed 1/64 s here, while Unity's deltaTime is the measured length of
        /// the last frame.
        /// </summary>
        public static float deltaTime => Engine.FrameTime;
    }

    // The player loop and the scene list: what Unity does around the game's scripts, driven by the host.
    public static class Engine
    {
        public const float FrameTime = 1f / 64;
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;
        internal static string pendingScene;
        internal static int frame;
        internal static double time;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null).ToList();

        public static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (var root in Roots) root.Destroy();
            loading = true;
            Scenes[name]();
            loading = false;
            foreach (var root in Roots) Wake(root);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
                Step();
        }

        public static void Step()
        {
            if (pendingScene != null) LoadScene(pendingScene);
            frame++;
            time += FrameTime;
            var behaviours = Live();
            foreach (var b in behaviours.Where(b => !b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)) Send(b, "Update");
            foreach (var b in Live()) b.RunCoroutines();
        }

        // What the editor's scene view does when it draws: OnDrawGizmos on every active script.
        public static void DrawGizmos()
        {
            foreach (var b in Live()) Send(b, "OnDrawGizmos");
        }

        internal static void Wake(GameObject go)
        {
            if (loading || !go.activeInHierarchy) return;
            foreach (var b in go.Behaviours().Where(b => !b.awoken && b.gameObject.activeInHierarchy).ToList())
            {
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(MonoBehaviour b, string message)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(b, null);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public struct LayerMask
    {
        public int value;
        // The project's layers: Unity's built-in ones, then each new name takes the next free user layer.
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public static int NameToLayer(string layerName)
        {
            // An unknown name is added as a new layer here, whereas Unity returns -1 for a layer
            // the project does not define.
            if (!layers.Contains(layerName)) layers.Add(layerName);
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, n) => mask | 1 << NameToLayer(n));
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Color color = Color.white;
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>
        /// Parameters are only stored here; Unity's Animator also drives the controller's states
        /// from them.
        /// </summary>
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        /// <summary>
        /// Prints the sphere to the console instead of drawing it in the scene view as Unity does.
        /// </summary>
        public static void DrawSphere(Vector3 center, float radius) => Console.WriteLine("Gizmos.DrawSphere " + center + " " + radius + " " + color);
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        // A Resources folder beside the program, as the build copies it.
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            // A missing Resources folder throws here, whereas Unity's Load gives null for any path
            // it cannot find.
            string file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault();
            return file == null ? null : new TextAsset(File.ReadAllText(file)) as T;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    // Player data, kept for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public static void SetFloat(string key, float value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) ? v : 0;
        /// <summary>
        /// Writes nothing here, whereas Unity's Save writes the preferences to disk.
        /// </summary>
        public static void Save() { }
    }
}
