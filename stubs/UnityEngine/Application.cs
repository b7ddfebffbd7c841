// Stand-in for the Unity engine's Application, Screen, SystemInfo, GUI and PlayerPrefs. What the
// device would measure (screen size, memory) the host sets; links opened, a quit and labels drawn
// are kept for the host to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        /// <summary>False, as in a built player.</summary>
        public static bool isEditor { get { return false; } }

        public static void OpenURL(string url) { openedURLs.Add(url); }
        public static void Quit() { quitRequested = true; }
        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public static class SystemInfo
    {
        /// <summary>Memory in MB.</summary>
        public static int systemMemorySize = 4096;
    }

    public enum TextAnchor { LowerCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>The labels drawn in the last frame's OnGUI.</summary>
        public static readonly List<(Rect position, string text, GUIStyle style)> drawn = new List<(Rect, string, GUIStyle)>();

        public static void Label(Rect position, string text, GUIStyle style) { drawn.Add((position, text, style)); }
    }

    /// <summary>
    /// Kept in one file, key=value a line. Its path is the UNITY_PLAYERPREFS environment variable,
    /// or playerprefs.txt in the temporary folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string Path
        {
            get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "playerprefs.txt"); }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(Path)
                        ? File.ReadAllLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                return values;
            }
        }

        internal static void Reload() { values = null; }

        public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void Save() { File.WriteAllLines(Path, Values.Select(p => p.Key + "=" + p.Value)); }
    }
}
