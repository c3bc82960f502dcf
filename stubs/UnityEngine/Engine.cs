// Stand-in for Unity's Time, PlayerPrefs, Debug, Application, AudioListener, Input and KeyCode
// (Unity engine, not rebuilt here). PlayerPrefs are kept in memory; Debug.Log writes to standard
// error, as Unity writes it to its log file.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime
        {
            get { return Host.frameLength * timeScale; }
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        // Tells the host to stop.
        public static void Quit()
        {
            Host.quit = true;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public enum KeyCode
    {
        Escape = 27,
        Delete = 127
    }

    // A key pressed through Host.Press is down and up in the next frame only.
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.key == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Host.key == key;
        }
    }
}
