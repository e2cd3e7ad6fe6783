// A plain stand-in for the Unity engine, not the engine: scenes, frames, physics and input.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static string next;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Load(string name)
        {
            objects.Clear();
            touching.Clear();
            next = null;
            scene = name;
            scenes[name]();
        }

        public static IEnumerable<T> Active<T>() where T : Component
        {
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (o.activeSelf && c is T t) yield return t;
        }

        static void Call(Component c, string method, params object[] args) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);

        public static void Step()
        {
            foreach (MonoBehaviour m in Active<MonoBehaviour>())
                if (!m.started)
                {
                    m.started = true;
                    Call(m, "Start");
                }
            foreach (MonoBehaviour m in Active<MonoBehaviour>())
                if (m.started) Call(m, "Update");

            foreach (Rigidbody2D rb in Active<Rigidbody2D>())
            {
                rb.velocity.y -= 9.81f * rb.gravityScale * Time.deltaTime;
                rb.transform.Translate(rb.velocity.x * Time.deltaTime, rb.velocity.y * Time.deltaTime, 0);
            }
            List<Collider2D> colliders = new List<Collider2D>(Active<Collider2D>());
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a.Holds(b.transform.position, b.size)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    // In this stub, any two overlapping active colliders call OnTriggerEnter2D on
                    // every component of both objects, once per new overlap; Unity also needs a
                    // trigger collider and a Rigidbody2D.
                    foreach (Component c in a.gameObject.components.ToArray()) Call(c, "OnTriggerEnter2D", b);
                    foreach (Component c in b.gameObject.components.ToArray()) Call(c, "OnTriggerEnter2D", a);
                }
            touching = now;

            objects.RemoveAll(doomed.Contains);
            doomed.Clear();
            if (next != null) Load(next);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s in this stub, while Unity's deltaTime varies with each frame's real
        /// duration.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public enum KeyCode { A, D, S, W }

    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool buttonDown, buttonUp;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;

        public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        /// <summary>
        /// A fixed mapping here: pixel (960, 540) gives (0, 0) and 108 pixels make one unit;
        /// Unity's result depends on the camera's transform and projection.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pixel) =>
            new Ray { origin = new Vector3((pixel.x - 960) / 108, (pixel.y - 540) / 108, 0), direction = new Vector3(0, 0, 1) };
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit2D
    {
        public Transform transform;

        public static implicit operator bool(RaycastHit2D hit) => hit.transform != null;
    }

    public static class Physics2D
    {
        /// <summary>
        /// The stub ignores the direction and returns the first active collider containing the
        /// origin, while Unity casts along the direction.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (Collider2D c in Engine.Active<Collider2D>())
                if (c.Holds(origin, new Vector2(0, 0))) return new RaycastHit2D { transform = c.transform };
            return new RaycastHit2D();
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color magenta => new Color(1, 0, 1, 1);

        public static Color yellow => new Color(1, 1, 0, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}
