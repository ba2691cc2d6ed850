// Stand-in for the Unity engine's player loop: it runs the frames that the real engine would.
// Each frame: Start for the components added since the last one, then Update, then coroutines,
// then OnGUI, for the components of active objects. A MonoBehaviour made with `new` is never called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        /// <summary>Runs to the next yield; false once the routine has ended.</summary>
        internal bool Step()
        {
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    continue;
                }
                if (top.Current is WaitForSeconds wait)
                {
                    resumeAt = Time.time + wait.seconds;
                    return true;
                }
                if (top.Current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                return true;
            }
            return false;
        }
    }

    /// <summary>The frame loop, driven by the host or a test.</summary>
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Every line that Debug.Log, Debug.LogError and print wrote.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>The controls that the last frame's OnGUI drew, in order.</summary>
        public static IReadOnlyList<string> LastFrame { get; private set; } = new List<string>();

        /// <summary>Presses the button with this label in the next frame that draws it.</summary>
        public static void Press(string label) => GUI.pressed = label;

        public static bool PressPending => GUI.pressed != null;

        public static void CancelPress() => GUI.pressed = null;

        /// <summary>Drops every object and coroutine: a new, empty scene.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            Log.Clear();
            GUI.pressed = null;
            LastFrame = new List<string>();
        }

        internal static float Now => (float)clock.Elapsed.TotalSeconds;

        internal static void Add(GameObject go) => objects.Add(go);

        internal static void Remove(GameObject go)
        {
            objects.Remove(go);
            coroutines.RemoveAll(c => c.owner.gameObject == go);
        }

        internal static GameObject Find(string name) => objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        internal static void Added(MonoBehaviour behaviour) => Send(behaviour, "Awake");

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            if (coroutine.Step()) coroutines.Add(coroutine);
            return coroutine;
        }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            Time.Advance(Now);
            List<MonoBehaviour> unstarted;
            while ((unstarted = Behaviours().FindAll(b => !b.started)).Count > 0)
            {
                foreach (MonoBehaviour b in unstarted)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Behaviours().FindAll(b => b.started))
                if (Alive(b)) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!coroutines.Contains(c) || Time.time < c.resumeAt) continue;
                bool running;
                try
                {
                    running = c.Step();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    running = false;
                }
                if (!running) coroutines.Remove(c);
            }
            GUI.BeginFrame();
            foreach (MonoBehaviour b in Behaviours().FindAll(b => b.started))
                if (Alive(b)) Send(b, "OnGUI");
            LastFrame = GUI.EndFrame();
            Input.keysUp.Clear();
        }

        static bool Alive(MonoBehaviour b) => b.gameObject.activeSelf && objects.Contains(b.gameObject) && b.gameObject.components.Contains(b);

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(MonoBehaviour target, string message)
        {
            Type type = target.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Debug.LogError(e.InnerException);
            }
        }
    }
}
