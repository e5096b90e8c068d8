// Stand-in for the Unity engine's services: time, input, saved preferences, levels, quality and
// render settings, the log, and the Java bridge of Android builds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return Engine.step * timeScale; } }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { None, C, Q, S, T, Escape }

    // Fed by the example through Engine: what is held this frame against the frame before.
    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.mousePosition; } }

        public static bool GetMouseButton(int button) { return Engine.mouseHeld; }
        public static bool GetMouseButtonUp(int button) { return !Engine.mouseHeld && Engine.mouseWasHeld; }
        public static bool GetKeyDown(KeyCode key) { return Engine.key == key && Engine.lastKey != key; }
        public static bool GetKeyUp(KeyCode key) { return Engine.key != key && Engine.lastKey == key; }
    }

    // Ints in a plain file in the working folder, read at first use and written at each change.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file)
                        ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                        : new Dictionary<string, int>();
                return values;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Application
    {
        // The level replaces the scene at the end of the frame.
        public static void LoadLevel(string name) { Engine.levelToLoad = name; }
        public static void Quit() { Engine.quit = true; }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
        public static bool fog;
        public static Color fogColor;
        public static float fogStartDistance;
        public static float fogEndDistance;
        public static Material skybox;
    }

    // The player's log is standard error.
    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    // Stands in for the Java bridge: where a toast would show, the class and its arguments are
    // written to standard output.
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            Console.WriteLine(className + "(" + string.Join(", ", args) + ")");
        }
    }
}
