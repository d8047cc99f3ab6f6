// Stand-in for the Unity engine: time, input, screen, application and saved preferences; the host
// sets what a device would report.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A }

    public enum RuntimePlatform { WindowsEditor, Android }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Engine.now; } }
    }

    public static class Input
    {
        internal static readonly HashSet<string> keys = new HashSet<string>();
        internal static bool buttonDown, buttonUp;

        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
        public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLowerInvariant()); }
        public static bool GetKey(string name) { return keys.Contains(name); }

        /// <summary>For the host: the left button goes down or up, seen for one frame.</summary>
        public static void SetButton(bool down)
        {
            if (down)
                buttonDown = true;
            else
                buttonUp = true;
        }

        /// <summary>For the host: the key is held during the next frame.</summary>
        public static void HoldKey(string name) { keys.Add(name); }
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
        public static string loadedLevelName { get; internal set; }
        public static bool quitting { get; internal set; }

        /// <summary>Takes effect at the start of the next frame, as in Unity.</summary>
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void Quit() { quitting = true; }
        public static void OpenURL(string url) { Console.WriteLine(url); }
    }

    /// <summary>In memory; a getter gives its default when the key is missing or of another type.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }

        static T Get<T>(string key, T missing)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : missing;
        }
    }
}
