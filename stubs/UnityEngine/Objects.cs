// Stand-in for the Unity engine: objects, their components and the transform hierarchy.
// A destroyed object compares equal to null once its frame has ended, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed, removed;

        public virtual string name { get; set; }

        static bool Gone(Object o) => o is null || o.removed || (o is Component c && c.gameObject.removed);

        public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Gone(o);

        public static void Destroy(Object obj)
        {
            if (Gone(obj) || obj.destroyed) return;
            obj.destroyed = true;
            Engine.doomed.Add(obj);
        }

        // Copies a GameObject with its children and components into the scene; fields that point
        // at parts of the original point at the copy's parts.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = Copy(source, map);
            foreach (Object part in map.Values)
                for (Type t = part.GetType(); t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(part) is Object value && map.TryGetValue(value, out Object mapped))
                            f.SetValue(part, mapped);
            copy.name = source.name + "(Clone)";
            copy.transform.parentTransform = null;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = (GameObject)source.MemberwiseClone();
            map[source] = copy;
            copy.components = source.components.Select(c =>
            {
                var part = (Component)c.MemberwiseClone();
                if (part is MonoBehaviour b) b.awoken = b.started = false;
                return (Component)(map[c] = part);
            }).ToList();
            ((Transform)map[source.transform]).children = source.transform.children.Select(c => Copy(c.gameObject, map).transform).ToList();
            Engine.objects.Add(copy);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        // Calls the named message on every script of this object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public AudioSource audio => GetComponent<AudioSource>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        Vector3 local;
        Quaternion localRotation = Quaternion.identity;

        // Set by the host; the child keeps its place in the world.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 position
        {
            get => parent is null ? local : parent.position + parent.rotation * local;
            set => local = parent is null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent is null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent is null ? value.Normalized() : Quaternion.Inverse(parent.rotation) * value.Normalized();
        }

        // Reads back the angles that Quaternion.Euler turns into this rotation, each from 0 to 360.
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rotation;
                double x = Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1));
                double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Translate(Vector3 translation) => position = position + rotation * translation;

        // Turns forward (+z) towards the target, keeping y up.
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)), yaw = Math.Atan2(d.x, d.z);
            rotation = Quaternion.Euler(Degrees(pitch), Degrees(yaw), 0);
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToList()) child.parent = null;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        // Runs the routine at once up to its first yield.
        public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine, null);

        public void Invoke(string methodName, float time) => Engine.Start(this, Calls(methodName, time, 0), methodName);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Start(this, Calls(methodName, time, repeatRate), methodName);

        public void CancelInvoke(string methodName) => Engine.Stop(this, methodName);

        IEnumerator Calls(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            do
            {
                Engine.Call(this, methodName);
                yield return new WaitForSeconds(repeatRate);
            } while (repeatRate > 0);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        // A force changes velocity as it would for a 1 kg body over one step.
        public void AddForce(float x, float y, float z) => velocity = velocity + new Vector3(x, y, z) * Time.deltaTime;

        public void AddRelativeForce(float x, float y, float z) => velocity = velocity + rotation * new Vector3(x, y, z) * Time.deltaTime;
    }

    // A sphere of radius about the object's position moved by center; set by the host.
    public class Collider : Component
    {
        public float radius = 1;
        public bool isTrigger;
        public Vector3 center;
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
