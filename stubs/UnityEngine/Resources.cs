// Stand-in of the Unity engine: Resources and SceneManager over plain view files (no prefab, scene or art exists).
//
// View file: 003_UnityEngine/Resources/<path>.txt for a prefab, 003_UnityEngine/Resources/Scenes/<name>.txt for a scene.
// One line per object: its path in the hierarchy, then after ':' its component types and initial values:
//     # comment
//     LoginUI : LoginUI
//     LoginUI/Panel/Btn_Login : Image Button
//     LoginUI/Panel/Btn_Login/Text : Text text="Log in"
//     LoginUI/Panel/Tips : active=false
//     PlayerCardCamera : Camera tag=MainCamera
//     Tile : MeshRenderer size=0.7,1,0.5 layer=15
// Types are simple or full names of components in any loaded assembly (engine first). Missing parents on a path are
// created plain. A value is active, layer, tag, or a public field/property of a component on that line (Type.member
// when ambiguous): string, number, bool, enum name, x,y[,z] vectors, r,g,b[,a] colours, another object of the file by
// path (or a blank asset of that name), comma lists for arrays and lists. Children under a RectTransform get one.
// A prefab file has one root. A path with no view file loads as a blank asset of the asked type (an empty GameObject
// named after the path for Load<GameObject> and the untyped Load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        internal static string Folder { get { return Path.Combine(EngineHost.RepoRoot, "003_UnityEngine", "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            bool component = typeof(Component).IsAssignableFrom(type);
            Type assetType = component ? typeof(GameObject) : type;
            string key = assetType.FullName + ":" + path;
            if (!cache.TryGetValue(key, out Object asset))
            {
                string file = Path.Combine(Folder, path + ".txt");
                if (assetType == typeof(GameObject))
                    asset = File.Exists(file) ? View.Load(file, false)[0] : new GameObject(Path.GetFileName(path), false);
                else
                {
                    asset = (Object)Activator.CreateInstance(assetType, true);
                    asset.name = Path.GetFileName(path);
                }
                cache[key] = asset;
            }
            return component ? ((GameObject)asset).GetComponent(type) : asset;
        }
    }

    static class View
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        // Builds the objects of a view file (as assets, not yet alive) and returns its roots.
        internal static List<GameObject> Load(string file, bool scene)
        {
            var roots = new List<GameObject>();
            var byPath = new Dictionary<string, GameObject>();
            var values = new List<KeyValuePair<GameObject, List<string>>>();
            int n = 0;
            foreach (string raw in File.ReadAllLines(file))
            {
                n++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int colon = line.IndexOf(':');
                string path = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                GameObject go = Ensure(path, byPath, roots);
                if (colon < 0) continue;
                var sets = new List<string>();
                foreach (string token in Tokens(line.Substring(colon + 1)))
                {
                    if (token.IndexOf('=') > 0) { sets.Add(token); continue; }
                    Type t = FindType(token);
                    if (t == null) throw new FormatException(file + ":" + n + ": unknown component type " + token);
                    if (t == typeof(RectTransform)) go.UseRectTransform();
                    else if (t != typeof(Transform)) go.Attach(t);
                }
                values.Add(new KeyValuePair<GameObject, List<string>>(go, sets));
            }
            if (!scene && roots.Count != 1) throw new FormatException(file + ": a prefab view needs exactly one root");
            foreach (var v in values)
                foreach (string s in v.Value) Set(v.Key, s, byPath, file);
            return roots;
        }

        static GameObject Ensure(string path, Dictionary<string, GameObject> byPath, List<GameObject> roots)
        {
            if (byPath.TryGetValue(path, out GameObject go)) return go;
            int slash = path.LastIndexOf('/');
            go = new GameObject(path.Substring(slash + 1), false);
            if (slash < 0) roots.Add(go);
            else
            {
                Transform parent = Ensure(path.Substring(0, slash), byPath, roots).transform;
                if (parent is RectTransform) go.UseRectTransform();
                go.transform.parentTransform = parent;
                parent.children.Add(go.transform);
            }
            byPath[path] = go;
            return go;
        }

        static IEnumerable<string> Tokens(string s)
        {
            var sb = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (quoted)
                {
                    if (c == '"') quoted = false;
                    else if (c == '\\' && i + 1 < s.Length) { char e = s[++i]; sb.Append(e == 'n' ? '\n' : e); }
                    else sb.Append(c);
                }
                else if (c == '"') { quoted = true; any = true; }
                else if (char.IsWhiteSpace(c)) { if (any) yield return sb.ToString(); sb.Clear(); any = false; }
                else { sb.Append(c); any = true; }
            }
            if (any) yield return sb.ToString();
        }

        internal static Type FindType(string name)
        {
            if (types.TryGetValue(name, out Type found)) return found;
            var assemblies = new List<Assembly> { typeof(Object).Assembly };
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) if (!assemblies.Contains(a)) assemblies.Add(a);
            foreach (Assembly a in assemblies)
            {
                Type[] all;
                try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types; }
                foreach (Type t in all)
                    if (t != null && (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    { found = t; break; }
                if (found != null) break;
            }
            if (found != null) types[name] = found;
            return found;
        }

        static void Set(GameObject go, string assignment, Dictionary<string, GameObject> byPath, string file)
        {
            int eq = assignment.IndexOf('=');
            string key = assignment.Substring(0, eq), text = assignment.Substring(eq + 1);
            if (key == "active") { go.SetActive(bool.Parse(text)); return; }
            if (key == "layer") { go.layer = int.Parse(text); return; }
            if (key == "tag") { go.tag = text; return; }
            string typeName = null;
            int dot = key.LastIndexOf('.');
            if (dot > 0) { typeName = key.Substring(0, dot); key = key.Substring(dot + 1); }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (Component c in go.components)
            {
                if (typeName != null && c.GetType().Name != typeName && c.GetType().FullName != typeName) continue;
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                {
                    FieldInfo f = t.GetField(key, flags | BindingFlags.DeclaredOnly);
                    if (f != null && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                    { f.SetValue(c, Convert(text, f.FieldType, byPath)); return; }
                    PropertyInfo p = t.GetProperty(key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                    if (p != null && p.CanWrite) { p.SetValue(c, Convert(text, p.PropertyType, byPath)); return; }
                }
            }
            throw new FormatException(file + ": no component of " + go.name + " has a member " + assignment.Substring(0, eq));
        }

        static object Convert(string text, Type type, Dictionary<string, GameObject> byPath)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(bool)) return bool.Parse(text);
            if (type.IsPrimitive) return System.Convert.ChangeType(text, type, inv);
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color))
            {
                string[] p = text.Split(',');
                float F(int i, float d) { return i < p.Length ? float.Parse(p[i], inv) : d; }
                if (type == typeof(Vector2)) return new Vector2(F(0, 0), F(1, 0));
                if (type == typeof(Vector3)) return new Vector3(F(0, 0), F(1, 0), F(2, 0));
                return new Color(F(0, 0), F(1, 0), F(2, 0), F(3, 1));
            }
            Type element = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (element != null)
            {
                string[] items = text.Length == 0 ? new string[0] : text.Split(',');
                IList list = type.IsArray ? Array.CreateInstance(element, items.Length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Length; i++)
                {
                    object v = Convert(items[i].Trim(), element, byPath);
                    if (type.IsArray) list[i] = v; else list.Add(v);
                }
                return list;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (byPath.TryGetValue(text.Trim('/'), out GameObject go))
                    return type == typeof(GameObject) ? go : (object)go.GetComponent(type);
                return Resources.Load(text, type);
            }
            throw new FormatException("cannot read a " + type.Name + " from '" + text + "'");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    // Scene loads take effect at the end of the frame, as in Unity. A single load destroys every object not kept by
    // DontDestroyOnLoad; a scene with no view file is empty.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.afterFrame += () => Load(sceneName, mode); }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (GameObject go in Engine.roots.ToArray()) if (!go.keepOnLoad) Engine.DestroyGameObject(go);
            string file = Path.Combine(Resources.Folder, "Scenes", sceneName + ".txt");
            if (File.Exists(file))
                foreach (GameObject root in View.Load(file, true)) Engine.BringToLife(root);
        }
    }
}
