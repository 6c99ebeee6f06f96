// Stand-in for the Unity engine: input fed by the host, time, screen, GUI, saved settings, levels,
// the log, and the components and assets that have no device here (no renderer, no sound).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, A, D, F, G, N, S, W, Y, Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow, JoystickButton3 }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        internal static void Hold(KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));

        // Arrow keys or A/D and W/S, as -1, 0 or 1.
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A)
            : Axis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);

        static float Axis(KeyCode plus, KeyCode plus2, KeyCode minus, KeyCode minus2) =>
            (GetKey(plus) || GetKey(plus2) ? 1 : 0) - (GetKey(minus) || GetKey(minus2) ? 1 : 0);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s per frame in this stub, unlike Unity, where deltaTime is the length of
        /// the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>
        /// Always false in this stub, so no GUI button is ever pressed; Unity returns true on the
        /// frame it is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) => false;
    }

    // Kept in PlayerPrefs.txt beside the program, a key=value line each.
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value) => Values[key] = value;

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void Save() => File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // Loaded at the end of the frame.
        public static void LoadLevel(int index) => Engine.nextLevel = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class GUISkin : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        /// <summary>
        /// Plays nothing in this stub, unlike Unity.
        /// </summary>
        public void Play() { }
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
        public Color color;
        public bool enabled = true;
    }

    public class GUIText : Component
    {
        public string text;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color;
    }

    public class Light : Component
    {
        public float intensity;
    }

    public class Renderer : Component { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }
}
