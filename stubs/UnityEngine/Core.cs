// Stand-in for the Unity engine (objects, components, transforms and the frame loop): only the
// members that the game's scripts call, plus the small loop that the example host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        private bool _active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return _active; } }

        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { _active = value; }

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
                    return found;
            }
            return null;
        }

        public bool CompareTag(string value) { return tag == value; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public bool CompareTag(string value) { return gameObject.CompareTag(value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Engine.Coroutine> coroutines = new List<Engine.Coroutine>();

        public static void print(object message) { Console.WriteLine(message); }

        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Engine.Coroutine coroutine = new Engine.Coroutine { name = methodName, routine = (IEnumerator)method.Invoke(this, null) };
            // As in Unity, the routine runs up to its first yield at once.
            if (coroutine.Step(0f))
                coroutines.Add(coroutine);
        }

        public void StopCoroutine(string methodName) { coroutines.RemoveAll(c => c.name == methodName); }
    }

    /// <summary>
    /// World position is the parent's position plus the local one; parents' rotation and scale are
    /// not applied.
    /// </summary>
    public class Transform : Component
    {
        private Transform _parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return _parent; }
            // The world position stays, as Unity's parent setter keeps it.
            set { Vector3 world = position; _parent = value; position = world; }
        }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }
    }

    /// <summary>
    /// The loop that the host drives: live behaviours get Start once, then Update each frame while
    /// active and enabled; coroutines advance after the updates.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        private static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && behaviour.enabled && gameObject.activeInHierarchy)
                        yield return behaviour;
                }
            }
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Live())
                Call(behaviour, "Update");
            foreach (MonoBehaviour behaviour in Live())
            {
                foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
                {
                    if (!coroutine.Step(deltaTime))
                        behaviour.coroutines.Remove(coroutine);
                }
            }
            Input.EndFrame();
        }

        /// <summary>Calls a message method such as Start, Update or OnMouseDown, if the behaviour has one.</summary>
        public static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(behaviour, null);
        }

        /// <summary>Unloads the scene: live behaviours get OnDisable, then every object is dropped.</summary>
        public static void Unload()
        {
            foreach (MonoBehaviour behaviour in Live())
                Call(behaviour, "OnDisable");
            objects.Clear();
            Application.quitRequested = false;
        }

        internal class Coroutine
        {
            public string name;
            public IEnumerator routine;
            private float _wait;

            /// <summary>Advances the routine by one frame; false once it has ended.</summary>
            public bool Step(float deltaTime)
            {
                _wait -= deltaTime;
                if (_wait > 0f)
                    return true;
                if (!routine.MoveNext())
                    return false;
                _wait = routine.Current is WaitForSeconds wait ? wait.seconds : 0f;
                return true;
            }
        }
    }
}
