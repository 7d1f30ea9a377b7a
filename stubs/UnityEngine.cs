// Stand-in for the Unity engine's object model (UnityEngine), which no registry serves and which can't run
// here: only the members that src/ calls, each doing its plain work. No physics engine and no renderer:
// forces are added up and nothing moves by itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
    }

    /// <summary>Only the identity rotation exists here.</summary>
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public class GameObject
    {
        public string name;
        public string tag;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        /// <summary>A new object goes into the scene that is loaded.</summary>
        public GameObject(string name, string tag = "Untagged")
        {
            this.name = name;
            this.tag = tag;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the named method, private ones included, on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName, value);
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)", tag) { activeSelf = activeSelf };
            copy.transform.position = transform.position;
            copy.transform.localEulerAngles = transform.localEulerAngles;
            foreach (Component component in components.Skip(1))
                copy.components.Add(component.CloneFor(copy));
            return copy;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CloneFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localEulerAngles;

        /// <summary>The local z axis turned by the pitch (x) and then the yaw (y) angle.</summary>
        public Vector3 forward
        {
            get
            {
                double pitch = localEulerAngles.x * Math.PI / 180, yaw = localEulerAngles.y * Math.PI / 180;
                return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch),
                    (float)(Math.Cos(yaw) * Math.Cos(pitch)));
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method once the scaled time has advanced by time seconds.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        public static void print(object message) => Console.WriteLine(message);

        public static GameObject Instantiate(GameObject original) => original.Clone();

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject copy = original.gameObject.Clone();
            copy.transform.position = position;
            copy.transform.localEulerAngles = new Vector3();
            return (T)copy.components[original.gameObject.components.IndexOf(original)];
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        /// <summary>The sum of the forces added.</summary>
        public Vector3 force;
        public void AddForce(Vector3 added) => force += added;
    }

    public class Collider : Component { }

    public class Collision
    {
        public readonly GameObject gameObject;
        public Collision(GameObject other) => gameObject = other;
    }

    public class Animator : Behaviour { }

    public class AudioClip
    {
        public readonly string name;
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>The clips played while the source was enabled.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (enabled) played.Add(clip);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60, pixelWidth = 800, pixelHeight = 600;

        /// <summary>The camera on the active object tagged "MainCamera".</summary>
        public static Camera main =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == "MainCamera")?.GetComponent<Camera>();

        /// <summary>
        /// The world point point.z units in front of the camera (looking along +z) that shows at the
        /// screen point point.x, point.y.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float unitsPerPixel = point.z * (float)Math.Tan(fieldOfView * Math.PI / 360) / (pixelHeight / 2);
            return transform.position + new Vector3((point.x - pixelWidth / 2) * unitsPerPixel,
                (point.y - pixelHeight / 2) * unitsPerPixel, point.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Empty: menuscript imports the namespace and uses nothing from it.</summary>
    public static class Advertisement { }
}
