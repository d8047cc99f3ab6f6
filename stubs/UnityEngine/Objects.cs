// Stand-in for the Unity engine: objects, components and the transform hierarchy, plain and in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, since a component as original fails the cast;
            // Unity's Instantiate also takes a component and returns the matching component on the
            // clone.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.Root(target is Component ? ((Component)target).gameObject : (GameObject)target).kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy)
                {
                    Component found = go.GetComponent(type);
                    if (found != null && (!(found is Behaviour) || ((Behaviour)found).enabled))
                        return found;
                }
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, unloaded;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        /// <summary>Calls the named method, public or not, on every component that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = Engine.FindMethod(component.GetType(), methodName);
                if (method != null)
                    method.Invoke(component, new[] { value });
            }
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity also reads a name containing "/" as a path
            // through the hierarchy.
            return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null here, unlike Unity, which throws for a tag not defined
            // in the project.
            return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.active = active;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localEulerAngles = transform.localEulerAngles;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components)
                if (!(component is Transform))
                    copy.components.Add(component.CopyTo(copy));
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

        internal Component CopyTo(GameObject owner)
        {
            // A shallow copy: references to other objects of the original still point there,
            // whereas Unity's Instantiate remaps them to the clones.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.StartCoroutine(this, routine); }

        public void StartCoroutine_Auto(System.Collections.IEnumerator routine) { StartCoroutine(routine); }

        public static void print(object message) { Console.WriteLine(message); }
    }

    /// <summary>
    /// Plain hierarchy: a child's world position is its parent's plus its local position turned by
    /// the parent's yaw; its world angles are the parent's plus its own.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Vector3 angles;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Keeps the world position and angles, as Unity does.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position, worldAngles = eulerAngles;
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
            position = worldPosition;
            eulerAngles = worldAngles;
        }

        public Vector3 position
        {
            // Only the parent's yaw turns the offset; Unity also applies parent pitch, roll and
            // scale.
            get { return parent == null ? localPosition : parent.position + Turn(localPosition, parent.eulerAngles.y); }
            set { localPosition = parent == null ? value : Turn(value - parent.position, -parent.eulerAngles.y); }
        }

        public Vector3 localEulerAngles
        {
            get { return Normal(angles); }
            set { angles = value; }
        }

        public Vector3 eulerAngles
        {
            get { return parent == null ? localEulerAngles : Normal(parent.eulerAngles + angles); }
            set { angles = parent == null ? value : value - parent.eulerAngles; }
        }

        public Quaternion rotation
        {
            get { return new Quaternion(eulerAngles); }
            set { eulerAngles = value.eulerAngles; }
        }

        public void Rotate(float x, float y, float z) { angles += new Vector3(x, y, z); }

        public void LookAt(Transform target)
        {
            Vector3 toward = target.position - position;
            Vector3 worldAngles = eulerAngles;
            // Changes yaw only; Unity's LookAt also pitches toward the target.
            worldAngles.y = Mathf.Atan2(toward.x, toward.z) * Mathf.Rad2Deg;
            eulerAngles = worldAngles;
        }

        static Vector3 Normal(Vector3 v)
        {
            return new Vector3(Mathf.Repeat(v.x, 360), Mathf.Repeat(v.y, 360), Mathf.Repeat(v.z, 360));
        }

        static Vector3 Turn(Vector3 v, float yaw)
        {
            float r = yaw * Mathf.Deg2Rad;
            return new Vector3(v.x * Mathf.Cos(r) + v.z * Mathf.Sin(r), v.y, -v.x * Mathf.Sin(r) + v.z * Mathf.Cos(r));
        }
    }
}
