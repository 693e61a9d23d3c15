// Stand-in for UnityEngine, the engine, which is not rebuilt here: a plain scene of objects and their
// components, with the members the scripts call and those a host needs to build objects and send messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// A destroyed object tests false, as a missing one does.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Removes a game object from the scene at once; it and its components then test false.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
            GameObject.scene.Remove(gameObject);
        }

        /// <summary>
        /// The delay is not kept: the object goes at once.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Destroy(obj);
        }

        /// <summary>
        /// Copies a game object, or the object of a component, into the scene at the given place; given a
        /// component, it returns the copy's component of the same type.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Component component = original as Component;
            GameObject copy = (component != null ? component.gameObject : (GameObject)original).Copy();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return component != null ? copy.GetComponent(component.GetType()) : copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// The active scene objects of a type, game objects or components: the host sends them their messages.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return GameObject.Live().SelectMany(o => o.components.Prepend<Object>(o)).Where(type.IsInstanceOfType).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;
        public string tag = "Untagged";
        public int layer;

        /// <summary>
        /// Stand-in member for the host: a prefab stays outside the scene; its copies are scene objects.
        /// </summary>
        public bool prefab;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public Transform transform
        {
            get { return (Transform)GetComponent(typeof(Transform)); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        /// <summary>
        /// Calls the method of that name on every script of this object, with the value if it takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null && !destroyed)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }

        public static GameObject Find(string name)
        {
            return Live().FirstOrDefault(o => o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Live().Where(o => o.tag == tag).ToArray();
        }

        internal static GameObject[] Live()
        {
            return scene.Where(o => o.active && !o.prefab).ToArray();
        }

        internal GameObject Copy()
        {
            GameObject copy = (GameObject)MemberwiseClone();
            copy.prefab = false;
            copy.kept = false;
            copy.components = components.Select(c => c.CopyFor(copy)).ToList();
            scene.Add(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public AudioSource audio
        {
            get { return (AudioSource)GetComponent(typeof(AudioSource)); }
        }

        public Renderer renderer
        {
            get { return (Renderer)GetComponent(typeof(Renderer)); }
        }

        public Rigidbody rigidbody
        {
            get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
        }

        public HingeJoint hingeJoint
        {
            get { return (HingeJoint)GetComponent(typeof(HingeJoint)); }
        }

        public GUIText guiText
        {
            get { return (GUIText)GetComponent(typeof(GUIText)); }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        internal virtual Component CopyFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine through at once: a WaitForSeconds does not hold it, and a WWW has ended
        /// before it is yielded.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(eulers);
            rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
        }
    }
}
