/*
 * Stand-in for the Unity engine (no Unity here): the static services the game's scripts call.
 * Time advances only when the host runs a frame; PlayerPrefs live in memory; Input is what the
 * host holds or points at; Application records the pages opened and whether quitting was asked.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int width { get { return 1200; } }
        public static int height { get { return 800; } }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly Dictionary<KeyCode, int> pressedOn = new Dictionary<KeyCode, int>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(string name) { return GetKeyDown(Key(name)); }

        static KeyCode Key(string name)
        {
            return (KeyCode)System.Enum.Parse(typeof(KeyCode), name.Replace(" ", ""), true);
        }

        /// <summary>True in the first frame the key is held.</summary>
        public static bool GetKeyDown(KeyCode key) { return pressedOn.TryGetValue(key, out int f) && f == Time.frameCount; }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message) { Player.Log.Add(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Log("Error: " + message); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Player.OpenedUrls.Add(url); }
        public static void Quit() { Player.QuitAsked = true; }
        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
        public static int loadedLevel { get { return SceneManager.GetActiveScene().buildIndex; } }
    }
}
