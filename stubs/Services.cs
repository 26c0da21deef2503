// Stand-in for the Unity engine (UnityEngine): time, input, screen, application, log and resources
// as the game's scripts read them. Not Unity: the host (PlayerLoop's caller) sets what a device would.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The seconds of the frame that PlayerLoop runs.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        /// <summary>
        /// The pointer in pixels, set by the host.
        /// </summary>
        public static Vector3 mousePosition;

        /// <summary>
        /// The main button held, set by the host; Lean's finger follows it.
        /// </summary>
        public static bool mouseButtonHeld;

        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> wentDown = new HashSet<KeyCode>();

        /// <summary>
        /// The host holds a key down or lets it go before a frame.
        /// </summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        /// <summary>
        /// True only in the frame the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return wentDown.Contains(key);
        }

        internal static void NextFrame()
        {
            wentDown.Clear();
            wentDown.UnionWith(held);
            wentDown.ExceptWith(heldBefore);
            heldBefore.Clear();
            heldBefore.UnionWith(held);
        }

        internal static void Reset()
        {
            mousePosition = new Vector3();
            mouseButtonHeld = false;
            held.Clear();
            heldBefore.Clear();
            wentDown.Clear();
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public static class Application
    {
        /// <summary>
        /// Set once a script has called Quit.
        /// </summary>
        public static bool quitRequested { get; private set; }

        /// <summary>
        /// The level that a script asked for last, or null.
        /// </summary>
        public static string loadedLevel { get; private set; }

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            loadedLevel = name;
        }

        internal static void Reset()
        {
            quitRequested = false;
            loadedLevel = null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// An AudioClip named after the file when Resources/path.wav lies beside the running
        /// program, else null; a path loaded before gives the same clip.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
            if (!loaded.ContainsKey(path) && File.Exists(file))
            {
                loaded[path] = new AudioClip { name = Path.GetFileNameWithoutExtension(file) };
            }
            return loaded.GetValueOrDefault(path);
        }
    }
}
