// Stand-in for the Unity engine: components with plain state, asset placeholders and IMGUI calls.
// No physics, rendering or sound: the host sets wheel rpm and body velocity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 centerOfMass, velocity;
    }

    /// <summary>A box around the object's position, for Physics.Raycast.</summary>
    public class Collider : Component
    {
        public Vector3 size;
    }

    public class WheelCollider : Collider
    {
        public float rpm, steerAngle, motorTorque, brakeTorque, radius;
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void PlayOneShot(AudioClip oneShot, float volume) { isPlaying = true; }

        /// <summary>Plays the clip from a new object, so the sound outlives its caller.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            AudioSource source = new GameObject("One shot audio").AddComponent<AudioSource>();
            source.transform.position = position;
            source.clip = clip;
            source.Play();
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        /// <summary>Every trigger set, in order, so the host can tell which transitions fired.</summary>
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) { triggers.Add(name); }
    }

    /// <summary>Looks along +z; one world unit is one pixel.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject found = GameObject.FindGameObjectWithTag("MainCamera");
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0);
            return new Ray(transform.position + offset, new Vector3(0, 0, 1));
        }
    }

    public static class Physics
    {
        /// <summary>The nearest active collider whose box the ray crosses within the distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject go in Engine.objects)
            {
                Collider box = go.GetComponent<Collider>();
                float distance;
                if (box != null && go.activeInHierarchy && Crosses(ray, box, out distance) && distance <= nearest)
                {
                    nearest = distance;
                    hit.transform = go.transform;
                }
            }
            return hit.transform != null;
        }

        static bool Crosses(Ray ray, Collider box, out float distance)
        {
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            Vector3 center = box.transform.position;
            float[] low = { center.x - box.size.x / 2, center.y - box.size.y / 2, center.z - box.size.z / 2 };
            float[] high = { center.x + box.size.x / 2, center.y + box.size.y / 2, center.z + box.size.z / 2 };
            float enter = 0, leave = float.MaxValue;
            for (int axis = 0; axis < 3; axis++)
            {
                if (direction[axis] == 0)
                {
                    if (origin[axis] < low[axis] || origin[axis] > high[axis])
                        enter = float.MaxValue;
                    continue;
                }
                float t1 = (low[axis] - origin[axis]) / direction[axis], t2 = (high[axis] - origin[axis]) / direction[axis];
                enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                leave = System.Math.Min(leave, System.Math.Max(t1, t2));
            }
            distance = enter;
            return enter <= leave;
        }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;

        public static void DrawTexture(Rect position, Texture2D image) { }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivot) { }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Texture2D : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        public Color color;

        public void SetColor(string property, Color value) { color = value; }
    }

    public class GUITexture : Behaviour { }
    public class GUIText : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
        public float fillAmount = 1;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class Dropdown : Behaviour
    {
        public int value;
    }
}
