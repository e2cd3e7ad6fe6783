// A plain stand-in for the Unity engine, not the engine: objects, components and scripts.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Unlike Unity, this accepts only GameObjects, gives the copy the source's name without
        /// the (Clone) suffix, and leaves it active even when the source is inactive.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                Component k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            return copy as T;
        }

        /// <summary>
        /// Only a GameObject is queued; a Component passed here is added as null, while Unity
        /// destroys that component.
        /// </summary>
        public static void Destroy(Object obj) => Engine.doomed.Add(obj as GameObject);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copy()
        {
            Component k = (Component)MemberwiseClone();
            k.started = false;
            return k;
        }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);

        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector2 p, Vector2 extent)
        {
            Vector3 c = transform.position;
            return System.Math.Abs(p.x - c.x) < (size.x + extent.x) / 2 && System.Math.Abs(p.y - c.y) < (size.y + extent.y) / 2;
        }
    }

    public class SerializeField : System.Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public bool enabled = true;
        public Color color = new Color(0, 0, 0, 1);
    }

    public class Image : Component
    {
        public float fillAmount = 1;
    }
}
