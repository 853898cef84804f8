// Stand-in for the Unity engine (UnityEngine): logging, saved preferences, application, screen, time,
// input, immediate-mode GUI and gizmos, as far as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Kept in memory for the host process's life; each value type is kept apart.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static bool HasKey(string key) { return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key); }
        public static int GetInt(string key) { return ints.TryGetValue(key, out var v) ? v : 0; }
        public static float GetFloat(string key) { return floats.TryGetValue(key, out var v) ? v : 0f; }
        public static string GetString(string key) { return strings.TryGetValue(key, out var v) ? v : ""; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void SetFloat(string key, float value) { floats[key] = value; }
        public static void SetString(string key, string value) { strings[key] = value; }

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
            strings.Clear();
        }

        internal static IEnumerable<string> All()
        {
            return ints.Select(p => p.Key + " = " + p.Value)
                .Concat(floats.Select(p => p.Key + " = " + p.Value.ToString(CultureInfo.InvariantCulture)))
                .Concat(strings.Select(p => p.Key + " = " + p.Value))
                .OrderBy(s => s, StringComparer.Ordinal);
        }
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; }
        public static int targetFrameRate { get; set; }
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            Engine.Load(Engine.SceneIndex(name), name);
        }

        public static void LoadLevel(int index)
        {
            Engine.Load(index, index.ToString());
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// A fixed 0.02 per frame times timeScale, unlike Unity, where deltaTime is the measured
        /// frame time; a timeScale of 2 gives 0.04 and a timeScale of 0 gives 0.
        /// </summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }

    public enum KeyCode { P }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // What the host pressed reads down for one frame; an axis holds its value until changed.
    public static class Input
    {
        public static bool GetKeyDown(string name) { return Engine.keys.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
        /// <summary>
        /// Reads the same set as GetKeyDown, so held and just pressed give one answer here, unlike
        /// Unity, where GetKey stays true while the key is held.
        /// </summary>
        public static bool GetKey(string name) { return Engine.keys.Contains(name); }
        public static float GetAxisRaw(string name) { return Engine.axes.TryGetValue(name, out var v) ? v : 0f; }
        /// <summary>
        /// No smoothing: GetAxis returns the raw value, unlike Unity, which eases keyboard axes
        /// toward their target.
        /// </summary>
        public static float GetAxis(string name) { return GetAxisRaw(name); }
        public static bool GetButtonDown(string name) { return Engine.buttons.Contains(name); }
        public static Vector3 acceleration { get { return Engine.acceleration; } }
        public static Touch[] touches { get { return Engine.touch == null ? new Touch[0] : new[] { Engine.touch.Value }; } }
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }

        public static bool Button(Rect position, Texture image) { return Engine.GuiHit(position); }
        public static bool Button(Rect position, string text) { return Engine.GuiHit(position); }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Console.WriteLine("Cube at " + center + " size " + size + " " + color);
        }
    }
}
