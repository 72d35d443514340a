// Stand-in for the Unity engine (UnityEngine), which no registry serves: game objects, their
// components and transforms, and the script base class, run by the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Removes the object from the scene after t seconds of scaled time, at once without t.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            GameObject go = obj as GameObject;
            if (go != null) Engine.Destroy(go, t);
        }

        /// <summary>Clones the object with its children and components into the loaded scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = ((GameObject)original).Clone(null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, destroyed;
        bool active = true;

        /// <summary>A new object joins the scene being built or played.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        public bool activeSelf { get { return active; } }

        /// <summary>Live: in the scene, and it and all its parents are active.</summary>
        public bool activeInHierarchy
        {
            get { return active && inScene && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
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

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

        /// <summary>Calls the method on every script of the object that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour script = component as MonoBehaviour;
                if (script != null) script.Call(methodName);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject clone = new GameObject(name) { tag = tag, active = active };
            clone.transform.position = transform.position;
            clone.transform.rotation = transform.rotation;
            clone.transform.parent = parent;
            foreach (Component component in components)
            {
                if (component is Transform) continue;
                Component copy = (Component)component.MemberwiseCopy();
                copy.gameObject = clone;
                MonoBehaviour script = copy as MonoBehaviour;
                if (script != null) script.awoken = script.started = false;
                clone.components.Add(copy);
            }
            foreach (Transform child in transform.children) child.gameObject.Clone(clone.transform);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

        internal object MemberwiseCopy() { return MemberwiseClone(); }
    }

    public class Transform : Component
    {
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 worldPosition;
        Transform parentTransform;

        /// <summary>World position; children move with it.</summary>
        public Vector3 position
        {
            get { return worldPosition; }
            set
            {
                Vector3 delta = value - worldPosition;
                worldPosition = value;
                foreach (Transform child in children) child.position += delta;
            }
        }

        public Vector3 forward { get { return rotation.forward; } }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        /// <summary>Turns by the given Euler angles in degrees.</summary>
        public void Rotate(Vector3 eulers) { rotation.eulerAngles += eulers; }

        public void LookAt(Vector3 worldPoint)
        {
            Vector3 d = worldPoint - worldPosition;
            double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
            rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }

        public Transform FindChild(string name) { return children.Find(c => c.gameObject.name == name); }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        static readonly Dictionary<(Type, string), System.Reflection.MethodInfo> methods = new Dictionary<(Type, string), System.Reflection.MethodInfo>();

        /// <summary>Runs the named coroutine up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(string methodName) { Engine.Resume(this, (IEnumerator)Call(methodName)); }

        /// <summary>Calls the named method after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) { Engine.timers.Add(new Engine.Timer(this, null, methodName, Engine.now + time)); }

        public static void print(object message) { Debug.Log(message); }

        /// <summary>Calls a method of this script by name, as the engine does with its messages.</summary>
        internal object Call(string methodName, params object[] args)
        {
            System.Reflection.MethodInfo method;
            if (!methods.TryGetValue((GetType(), methodName), out method))
            {
                method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                methods[(GetType(), methodName)] = method;
            }
            if (method == null || method.GetParameters().Length != args.Length) return null;
            try
            {
                return method.Invoke(this, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Console.Error.WriteLine(GetType().Name + "." + methodName + ": " + e.InnerException);
                return null;
            }
        }
    }
}
