// Stand-in for the Unity engine's value types and static services (Time, Screen, Input,
// Application, Debug, Resources): only the members that the game's scripts call. Screen, Input
// and Application read values that a caller can set; by default a desktop player with no touch.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);

        public override string ToString() => string.Format("({0:F1}, {1:F1})", x, y);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum RuntimePlatform { WindowsEditor, LinuxEditor, WindowsPlayer, LinuxPlayer, Android, IPhonePlayer }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
        public float deltaTime;
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        /// <summary>Seconds since the engine started, as at the start of this frame.</summary>
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        internal static void Advance(float now)
        {
            deltaTime = now - time;
            time = now;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Settable in this stub so a caller can choose a screen size; Unity's Screen.width and
        /// Screen.height are read-only.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class Application
    {
        /// <summary>
        /// Settable in this stub, with a desktop player by default; Unity's platform, isEditor and
        /// persistentDataPath are read-only and report the real player.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static bool isEditor { get; set; }

        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "UnityStandIn");
    }

    public static class Input
    {
        /// <summary>The touches of this frame.</summary>
        public static Touch[] touches { get; set; } = new Touch[0];

        /// <summary>The keys released in this frame; cleared when the frame ends.</summary>
        public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Write(message);

        public static void LogError(object message) => Write("ERROR: " + message);

        static void Write(object message)
        {
            string line = message?.ToString() ?? "Null";
            Engine.Log.Add(line);
            Console.WriteLine(line);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>A text resource: Resources/&lt;path&gt;.txt beside the build output, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            // Only a .txt file loaded as a TextAsset is found and any other type gives null,
            // unlike Unity, which loads assets of many types.
            if (systemTypeInstance != typeof(TextAsset) || !File.Exists(file)) return null;
            return new TextAsset { name = path, text = File.ReadAllText(file) };
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
