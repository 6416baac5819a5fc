// Stand-in for the Unity engine: objects, components and behaviours, without a renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, original.transform.position, original.transform.rotation);
        }

        // A running copy: each component is made anew with the original's public fields, and
        // references to the original or to its own components point at the copy's.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Dictionary<object, object> copies = new Dictionary<object, object>();
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            // Only this object's components and their public fields are copied; child objects are
            // left behind, whereas Unity clones the whole hierarchy and serialized private fields
            // too.
            foreach (Component component in original.components)
            {
                Component clone = (Component)Activator.CreateInstance(component.GetType());
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (Component component in original.components)
            {
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = field.GetValue(component);
                    field.SetValue(copies[component], value != null && copies.ContainsKey(value) ? copies[value] : value);
                }
            }
            return copy;
        }

        /// <summary>
        /// Accepts only a GameObject, where Unity's Destroy takes any Object, components included.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0f)
        {
            PlayerLoop.destroys.Add((obj, Time.time + t));
        }

        // The object is left in place when the next scene loads.
        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject gameObject in PlayerLoop.objects)
            {
                T found = gameObject.GetComponent<T>();
                if (found != null && gameObject.activeInHierarchy)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf = true;
        internal bool kept;
        internal List<Component> components = new List<Component>();

        // A prefab is kept out of the scene: it never runs, collides or is found.
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            if (!prefab)
            {
                PlayerLoop.objects.Add(this);
            }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// No Awake or OnEnable runs here, unlike Unity's AddComponent; Start comes on a later
        /// Step.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// A message no component handles is dropped silently, while Unity by default logs an error
        /// when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components)
            {
                (component as MonoBehaviour)?.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }
    }

    // Positions only: a child keeps its offset from its parent; rotation is carried, never applied.
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Translate(Vector3 translation)
        {
            localPosition = localPosition + translation;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.timers.Add((this, Time.time + time, () => Call(methodName)));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Repeat(methodName, Time.time + time, repeatRate);
        }

        void Repeat(string methodName, float due, float repeatRate)
        {
            PlayerLoop.timers.Add((this, due, () =>
            {
                Call(methodName);
                Repeat(methodName, due + repeatRate, repeatRate);
            }));
        }

        // Runs to the first yield now, then resumes after a WaitForSeconds or on the next frame.
        public void StartCoroutine(IEnumerator routine)
        {
            // Every yield other than WaitForSeconds just waits one frame, so a yielded nested
            // IEnumerator is not run as Unity would run it.
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                PlayerLoop.timers.Add((this, Time.time + (wait == null ? 0f : wait.seconds), () => StartCoroutine(routine)));
            }
        }

        // The engine finds Start, Update, OnTriggerEnter2D and invoked methods by name, private ones too.
        internal void Call(string methodName, params object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);
        }
    }

    public class Animator : Component
    {
        public List<string> triggers { get; } = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);
    }

    public class HideInInspector : Attribute
    {
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
