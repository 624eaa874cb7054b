// Stand-in of the Unity engine: Time (the one game clock), Debug, Random, Application (paths, platform, Quit),
// PlayerPrefs (kept in a file), Screen, SystemInfo, Input/Physics (fed by EngineHost clicks), attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return Engine.time; } }
        public static float deltaTime { get { return Engine.deltaTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// This is always the current game time here; in Unity it is the time at which the latest
        /// fixed step began.
        /// </summary>
        public static float fixedTime { get { return Engine.time; } }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public interface ILogger { void Log(object message); }

    public static class Debug
    {
        class Logger : ILogger { public void Log(object message) { Debug.Log(message); } }
        public static ILogger logger { get; } = new Logger();

        public static void Log(object message) { EngineHost.Write(LogType.Log, message?.ToString() ?? "Null"); }
        public static void LogError(object message) { EngineHost.Write(LogType.Error, message?.ToString() ?? "Null"); }
        public static void LogException(Exception exception) { EngineHost.Write(LogType.Exception, exception.ToString()); }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }

    public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        // A desktop player; the scripts know Windows as their only desktop, so that is the value on every OS.
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static string streamingAssetsPath { get { return Path.Combine(EngineHost.RepoRoot, "003_UnityEngine", "StreamingAssets"); } }
        public static string dataPath { get { return Path.Combine(EngineHost.RepoRoot, "003_UnityEngine"); } }
        public static string persistentDataPath { get { Directory.CreateDirectory(EngineHost.PersistentDataPath); return EngineHost.PersistentDataPath; } }
        public static int targetFrameRate { get; set; } = -1;
        public static void Quit() { Engine.quitRequested = true; }
        /// <summary>
        /// Only logs the address; in Unity the address is opened in the system browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        // The stand-in renders nothing: the shot is a blank 1x1 PNG, written where the game later reads it.
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
            File.WriteAllBytes(path, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
        }
    }

    // Values are kept as strings in <persistentDataPath>/PlayerPrefs.txt, one "key<TAB>value" per line, saved on each change.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in Values) sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString());
        }
        internal static void Forget() { values = null; }

        /// <summary>
        /// Each change writes the whole file at once; Unity keeps changes in memory and writes them
        /// to disk on Save or when the player quits.
        /// </summary>
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    // A landscape 1280x720 screen; width and height swap in portrait.
    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        static bool Portrait { get { return orientation == ScreenOrientation.Portrait || orientation == ScreenOrientation.PortraitUpsideDown; } }
        public static int width { get { return Portrait ? 720 : 1280; } }
        public static int height { get { return Portrait ? 1280 : 720; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName; } }
    }

    public static class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }
    }

    // The touch screen is the host's: EngineHost.Click presses the mouse for the next frame and aims Physics.Raycast at the clicked object.
    public static class Input
    {
        internal static bool pressed;
        internal static Transform target;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 can report a press here; in Unity buttons 1 and 2 report their presses
        /// too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
        internal static void EndFrame() { pressed = false; target = null; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        // There are no colliders: a ray hits the object that the host clicked in this frame, if any.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            if (Input.target == null || !Input.target.gameObject.activeInHierarchy) return false;
            hitInfo.transform = Input.target;
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
        public AddComponentMenu(string menuName, int order) { }
    }
}

namespace AOT
{
    // Marks a static method handed to native code as a callback (needed by AOT compilers; nothing to do here).
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
