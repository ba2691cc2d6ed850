// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour):
// only the members that the game's scripts call, with the engine's own frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; } = string.Empty;

        /// <summary>This stand-in plays one scene and never unloads it, so every object already stays.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Engine.Remove(go);
            else if (obj is Component c && c.gameObject != null) c.gameObject.components.Remove(c);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Adds the component; Awake runs at once, Start before the next frame's updates.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.Added(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        /// <summary>Finds an active object by name, as Unity's does.</summary>
        public static GameObject Find(string name) => Engine.Find(name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject?.transform;

        public T GetComponent<T>() where T : class => gameObject?.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
