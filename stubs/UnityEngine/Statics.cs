// Stand-ins for Unity's static services: time, input that the host sets, saved preferences, the
// screen, layers, the application and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame time scaled by timeScale, so 0 while the game is paused.</summary>
        public static float deltaTime { get; internal set; }
        public static float smoothDeltaTime => deltaTime;
        public static float fixedDeltaTime => (float)Engine.FrameTime;
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>Waits the given seconds of scaled time.</summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        /// <summary>Goes to standard error, as Unity's log goes to its log file and not to the screen.</summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public enum KeyCode { Mouse0, UpArrow, DownArrow, LeftArrow, RightArrow }

    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>Held keys, the pointer and one finger, all set by the host.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static Vector3 mousePosition;
        public static int touchCount;

        /// <summary>The finger, read only while it is down.</summary>
        public static readonly Touch[] touches = new Touch[1];

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static Touch GetTouch(int index) => index < touchCount ? touches[index] : throw new ArgumentException("Index out of bounds.");

        /// <summary>"Horizontal" is -1, 0 or 1 from the left and right arrows.</summary>
        public static float GetAxis(string axisName)
            => axisName == "Horizontal" ? (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0) : 0;
    }

    /// <summary>Integers kept in a file, so they outlast the program as they do on a phone.</summary>
    public static class PlayerPrefs
    {
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        public static string FilePath
        {
            get => file;
            set { file = value; values = null; }
        }

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out var old) && old == value) return;
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(v => v.Key + "=" + v.Value));
        }
    }

    /// <summary>A phone held upright.</summary>
    public static class Screen
    {
        public static int width = 720;
        public static int height = 1280;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class LayerMask
    {
        static readonly string[] layers = { "Default", "Enemy" };
        public static int NameToLayer(string layerName) => Array.IndexOf(layers, layerName);
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        /// <summary>Loads the scene at the end of this frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingScene = index;

        public static void Quit() => Engine.QuitRequested = true;
    }
}
