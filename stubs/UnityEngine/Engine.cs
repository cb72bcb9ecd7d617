// Stand-in of the Unity engine: time, input, scene loading and saved preferences.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Input
    {
        // True only in the frame for which the host pressed that key or button.
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.pressed.Contains(key.ToString());
        }

        public static bool GetButtonDown(string buttonName)
        {
            return Host.pressed.Contains(buttonName);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // Takes effect at the start of the next frame.
        public static void LoadLevel(string name)
        {
            Host.pending = name;
        }

        public static void Quit()
        {
            Console.WriteLine("Application: Quit");
            Host.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application: OpenURL " + url);
        }
    }

    // Values live for the run.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
        }
    }
}
