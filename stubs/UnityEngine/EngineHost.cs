// Stand-in of the Unity engine: the host side of the player. The player program and the tests drive the engine
// through this class: frames on one game clock (Step, StepSeconds, StepUntil), the real-time loop (Run, RunUntil),
// the paths, the log, and the touch screen (Click, Type, SetToggle, Windows/Describe).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string repoRoot, persistentPath;

        // The folder holding 003_UnityEngine: $GAME_REPO_ROOT, else found walking up from the current directory, then from the program's folder.
        public static string RepoRoot
        {
            get { return repoRoot ?? (repoRoot = FindRepoRoot()); }
            set { repoRoot = value; }
        }
        static string FindRepoRoot()
        {
            string env = Environment.GetEnvironmentVariable("GAME_REPO_ROOT");
            if (!string.IsNullOrEmpty(env)) return Path.GetFullPath(env);
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "003_UnityEngine"))) return d.FullName;
            return Directory.GetCurrentDirectory();
        }

        // Application.persistentDataPath: $GAME_PERSISTENT_PATH, else <local application data>/GameClient. Tests set a temp folder.
        public static string PersistentDataPath
        {
            get
            {
                if (persistentPath != null) return persistentPath;
                string env = Environment.GetEnvironmentVariable("GAME_PERSISTENT_PATH");
                return persistentPath = !string.IsNullOrEmpty(env) ? Path.GetFullPath(env)
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GameClient");
            }
            set { persistentPath = value; PlayerPrefs.Forget(); }
        }

        // Every Debug message goes here; by default it is written to standard error.
        public static Action<LogType, string> LogHandler = (type, message) => Console.Error.WriteLine("[" + type + "] " + message);
        internal static void Write(LogType type, string message) { LogHandler?.Invoke(type, message); }

        // ---- the clock ----

        public static float Time { get { return Engine.time; } }
        public static int FrameCount { get { return Engine.frameCount; } }
        public static bool QuitRequested { get { return Engine.quitRequested; } }

        // One frame of deltaTime game seconds.
        public static void Step(float deltaTime) { Engine.Step(deltaTime); }
        public static void StepFrames(int frames, float deltaTime = 1f / 30f)
        {
            for (int i = 0; i < frames; i++) Engine.Step(deltaTime);
        }
        // Advances the game clock by seconds in frames of deltaTime, without sleeping.
        public static void StepSeconds(float seconds, float deltaTime = 1f / 30f)
        {
            float end = Engine.time + seconds - deltaTime * 0.5f;
            while (Engine.time < end) Engine.Step(deltaTime);
        }
        // Steps until the condition holds or maxSeconds of game time have passed, without sleeping.
        public static bool StepUntil(Func<bool> condition, float maxSeconds, float deltaTime = 1f / 30f)
        {
            float end = Engine.time + maxSeconds;
            while (!condition())
            {
                if (Engine.time >= end) return false;
                Engine.Step(deltaTime);
            }
            return true;
        }

        // Runs frames in real time (the clock follows the wall clock) until the condition holds, Application.Quit,
        // or timeoutSeconds of real time. For waits on the network or files.
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds)
        {
            var watch = Stopwatch.StartNew();
            double last = 0;
            while (!condition())
            {
                if (Engine.quitRequested || watch.Elapsed.TotalSeconds > timeoutSeconds) return false;
                int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
                Thread.Sleep(Math.Max(1, 1000 / fps - 1));
                double now = watch.Elapsed.TotalSeconds;
                Engine.Step((float)(now - last));
                last = now;
            }
            return true;
        }

        // The player's loop: real-time frames until Application.Quit.
        public static void Run() { RunUntil(() => Engine.quitRequested, float.MaxValue); }

        // Queues an action to run on the main thread at the start of the next frame (safe from any thread).
        public static void Post(Action action) { Engine.posted.Enqueue(action); }

        // Destroys every object and resets the clock, the input and the resource cache (between tests).
        public static void Reset() { Engine.Reset(); }

        // ---- the touch screen ----

        // An active object by its path from a root ("Canvas/LoginUI(Clone)/Btn_Login"), or by the end of its path ("Btn_Login").
        // Copies on one path are told apart as PATH#1, PATH#2, ... (as Describe lists them).
        public static GameObject Find(string path)
        {
            int nth, hash = path.LastIndexOf('#');
            if (hash > 0 && int.TryParse(path.Substring(hash + 1), out nth)) path = path.Substring(0, hash);
            else nth = 1;
            GameObject found = null;
            int exact = 0, matches = 0;
            foreach (GameObject go in Engine.AllLive(false))
            {
                if (Engine.PathOf(go) == path.Trim('/') && ++exact == nth) return go;
                if (found == null && Engine.PathMatches(go, path) && ++matches == nth) found = go;
            }
            return found;
        }

        // Clicks the object at path as a finger would: pointer down, up and click handlers (the nearest object up the
        // hierarchy that has one: Button.onClick, Toggle, IPointerClickHandler scripts), and for the next frame
        // Input.GetMouseButtonDown(0) is true and Physics.Raycast hits this object. False if no active object is there.
        public static bool Click(string path)
        {
            GameObject go = Find(path);
            if (go == null) return false;
            Click(go);
            return true;
        }
        public static void Click(GameObject go)
        {
            var data = new PointerEventData(EventSystem.current) { pointerPress = go };
            Input.pressed = true;
            Input.target = go.transform;
            Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(go, h => h.OnPointerClick(data));
        }
        // Press holds a finger on the object at path (pointer down); Release lifts it (pointer up, then click), as on a
        // press-to-talk button. False if no active object is there.
        public static bool Press(string path)
        {
            GameObject go = Find(path);
            if (go != null) Send<IPointerDownHandler>(go, h => h.OnPointerDown(new PointerEventData(EventSystem.current) { pointerPress = go }));
            return go != null;
        }
        public static bool Release(string path)
        {
            GameObject go = Find(path);
            if (go == null) return false;
            var data = new PointerEventData(EventSystem.current) { pointerPress = go };
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(go, h => h.OnPointerClick(data));
            return true;
        }
        static void Send<T>(GameObject go, Action<T> call)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                bool any = false;
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is T h && (!(c is Behaviour b) || b.enabled)) { any = true; Engine.Run(() => call(h)); }
                if (any) return;
            }
        }

        // Types text into the InputField at path: focus, text (onValueChanged), then onEndEdit.
        public static bool Type(string path, string text)
        {
            InputField field = Find(path)?.GetComponent<InputField>();
            if (field == null || !field.interactable) return false;
            field.isFocused = true;
            Engine.Run(() => field.text = text);
            field.isFocused = false;
            Engine.Run(() => field.onEndEdit.Invoke(field.text));
            return true;
        }

        // Sets the Toggle at path on or off (onValueChanged fires when it changes).
        public static bool SetToggle(string path, bool isOn)
        {
            Toggle toggle = Find(path)?.GetComponent<Toggle>();
            if (toggle == null || !toggle.interactable) return false;
            Engine.Run(() => toggle.isOn = isOn);
            return true;
        }

        // Sets the Slider at path to value (onValueChanged fires when it changes).
        public static bool SetSlider(string path, float value)
        {
            Slider slider = Find(path)?.GetComponent<Slider>();
            if (slider == null || !slider.interactable) return false;
            Engine.Run(() => slider.value = value);
            return true;
        }

        public sealed class Window
        {
            public string Path, Script;
            public readonly List<KeyValuePair<string, string>> Texts = new List<KeyValuePair<string, string>>();
            public readonly List<KeyValuePair<string, string>> Inputs = new List<KeyValuePair<string, string>>();
            public readonly List<string> Buttons = new List<string>();
            public readonly List<KeyValuePair<string, bool>> Toggles = new List<KeyValuePair<string, bool>>();
            public readonly List<KeyValuePair<string, float>> Sliders = new List<KeyValuePair<string, float>>();
            // The picture on a button (its Image sprite or RawImage texture), by the button's path.
            public readonly Dictionary<string, string> Pictures = new Dictionary<string, string>();
        }

        // Paths of the active objects; copies on one path get #1, #2, ... in the order Find counts them.
        static Dictionary<GameObject, string> Paths()
        {
            var all = new List<GameObject>(Engine.AllLive(false));
            var total = new Dictionary<string, int>();
            foreach (GameObject go in all) { string p = Engine.PathOf(go); total[p] = total.TryGetValue(p, out int n) ? n + 1 : 1; }
            var seen = new Dictionary<string, int>();
            var paths = new Dictionary<GameObject, string>();
            foreach (GameObject go in all)
            {
                string p = Engine.PathOf(go);
                seen[p] = seen.TryGetValue(p, out int k) ? k + 1 : 1;
                paths[go] = total[p] > 1 ? p + "#" + seen[p] : p;
            }
            return paths;
        }

        // The active windows: each active object carrying a game script (a component from outside the engine) that has
        // active Texts, InputFields, Buttons or Toggles below it, with those widgets (paths from the root).
        public static List<Window> Windows()
        {
            var result = new List<Window>();
            var owner = new Dictionary<GameObject, Window>();
            Dictionary<GameObject, string> paths = Paths();
            foreach (GameObject go in paths.Keys)
            {
                Window w = null;
                for (Transform t = go.transform; t != null && w == null; t = t.parent)
                {
                    if (owner.TryGetValue(t.gameObject, out w)) break;
                    foreach (Component c in t.gameObject.components)
                        if (c is MonoBehaviour && c.GetType().Assembly != typeof(Engine).Assembly)
                        {
                            w = new Window { Path = Engine.PathOf(t.gameObject), Script = c.GetType().Name };
                            owner[t.gameObject] = w;
                            break;
                        }
                }
                if (w == null) continue;
                owner[go] = w;
                string path = paths[go];
                bool used = false;
                if (go.GetComponent<InputField>() is InputField f) { w.Inputs.Add(new KeyValuePair<string, string>(path, f.text)); used = true; }
                else if (go.GetComponent<Text>() is Text tx && tx.enabled && go.GetComponentInParent<InputField>() == null) { w.Texts.Add(new KeyValuePair<string, string>(path, tx.text)); used = true; }
                if (go.GetComponent<Button>() is Button b && b.interactable)
                {
                    w.Buttons.Add(path);
                    Object picture = (Object)go.GetComponent<RawImage>()?.texture ?? go.GetComponent<Image>()?.sprite;
                    if (picture != null) w.Pictures[path] = picture.name;
                    used = true;
                }
                if (go.GetComponent<Toggle>() is Toggle tg) { w.Toggles.Add(new KeyValuePair<string, bool>(path, tg.isOn)); used = true; }
                if (go.GetComponent<Slider>() is Slider sl) { w.Sliders.Add(new KeyValuePair<string, float>(path, sl.value)); used = true; }
                if (used && !result.Contains(w)) result.Add(w);
            }
            return result;
        }

        public static string Describe()
        {
            var sb = new StringBuilder();
            foreach (Window w in Windows())
            {
                sb.Append("== ").Append(w.Script).Append("  ").Append(w.Path).Append('\n');
                foreach (var t in w.Texts) if (t.Value.Length > 0) sb.Append("  text   ").Append(t.Key).Append(" = ").Append(t.Value.Replace("\n", " / ")).Append('\n');
                foreach (var t in w.Inputs) sb.Append("  input  ").Append(t.Key).Append(" = ").Append(t.Value).Append('\n');
                foreach (var t in w.Toggles) sb.Append("  toggle ").Append(t.Key).Append(t.Value ? " [on]" : " [off]").Append('\n');
                foreach (var t in w.Sliders) sb.Append("  slider ").Append(t.Key).Append(" = ").Append(t.Value.ToString("0.##", CultureInfo.InvariantCulture)).Append('\n');
                foreach (string b in w.Buttons) sb.Append("  button ").Append(b).Append(w.Pictures.TryGetValue(b, out string pic) ? "  (" + pic + ")" : "").Append('\n');
            }
            // The 3-D objects a finger can tap: active meshes off the Default layer that carry a game script (the hand's tiles).
            var objects = new StringBuilder();
            foreach (var p in Paths())
                if (p.Key.layer != 0 && p.Key.GetComponent<Renderer>() != null && p.Key.components.Exists(c => c is MonoBehaviour && c.GetType().Assembly != typeof(Engine).Assembly))
                    objects.Append("  object ").Append(p.Value).Append('\n');
            if (objects.Length > 0) sb.Append("== 3-D objects\n").Append(objects);
            return sb.ToString();
        }
    }
}
