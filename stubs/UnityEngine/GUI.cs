// Stand-in for Unity's immediate-mode GUI, in text mode: each control that OnGUI draws in a frame
// is recorded in order (windows, labels, boxes, buttons, scroll positions), and a button returns
// true once for a label that Engine.Press named, never while GUI.enabled is false.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
        public GUIStyle button = new GUIStyle();
        public GUIStyle label = new GUIStyle();
        public GUIStyle window = new GUIStyle();
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current = defaultSkin;
        static List<string> record = new List<string>();
        internal static string pressed;

        /// <summary>Never null: setting null gives the default skin, as in Unity.</summary>
        public static GUISkin skin
        {
            get => current;
            set => current = value ?? defaultSkin;
        }

        public static bool enabled { get; set; } = true;

        public static Color backgroundColor { get; set; } = Color.white;

        internal static void BeginFrame()
        {
            record = new List<string>();
            enabled = true;
        }

        internal static List<string> EndFrame() => record;

        internal static void Add(string kind, string text) => record.Add(kind + ": " + text);

        internal static bool Pressed(string text)
        {
            Add("button", text);
            if (!enabled || pressed == null || pressed != text) return false;
            pressed = null;
            return true;
        }

        public static bool Button(Rect position, string text) => Pressed(text);

        public static void Box(Rect position, string text) => Add("box", text);

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Add("window", text);
            // The window function runs at once and the rect comes back as given, unlike Unity,
            // whose returned rect follows a dragged window.
            func(id);
            return clientRect;
        }

        public static void FocusWindow(int windowID) { }

        public static void BeginGroup(Rect position) { }

        public static void EndGroup() { }
    }

    public static class GUILayout
    {
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
        {
            GUI.Add("scroll", scrollPosition.ToString());
            // The position comes back as given, unlike Unity, which returns where the user
            // scrolled to.
            return scrollPosition;
        }

        public static void EndScrollView() { }

        public static void Label(string text, params GUILayoutOption[] options) => GUI.Add("label", text);

        public static void Box(string text, params GUILayoutOption[] options) => GUI.Add("box", text);

        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Pressed(text);

        public static void Space(float pixels) { }

        /// <summary>
        /// The height is ignored in this stub, unlike Unity, where the option sets the layout
        /// height.
        /// </summary>
        public static GUILayoutOption Height(float height) => new GUILayoutOption();

        public static GUILayoutOption MaxHeight(float maxHeight) => new GUILayoutOption();
    }
}
