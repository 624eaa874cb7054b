// Stand-in of the Unity engine: UnityEngine.Object with Unity's fake-null (a destroyed object equals null),
// Instantiate (deep copy of serialized state), Destroy (at frame end), DontDestroyOnLoad and FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] readonly int id = ++nextId;
        string m_name = "";

        public virtual string name { get { return m_name; } set { m_name = value; } }

        public int GetInstanceID() { return id; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = IsNull(a), bIsNull = IsNull(b);
            if (aIsNull || bIsNull) return aIsNull && bIsNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && destroyed; }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            // Other objects are marked destroyed at once and t is ignored, unlike Unity, which
            // always delays destruction until after the current Update loop.
            if (obj is GameObject || obj is Component) Engine.QueueDestroy(obj, t);
            else obj.destroyed = true;
        }
        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) Engine.DestroyGameObject(go);
            else if (obj is Component c) Engine.DestroyComponent(c);
            else obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.AllLive(false))
            {
                if (go is T g) return g;
                foreach (Component c in go.components) if (c is T t) return t;
            }
            return null;
        }

        public static Object Instantiate(Object original) { return Instantiate(original, null); }
        public static Object Instantiate(Object original, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // MemberwiseClone also copies the readonly id, so the copy keeps the original's
                // instance ID and hash code, and its name gets no (Clone) suffix, unlike Unity,
                // which gives each clone a new ID and appends (Clone).
                Object copy = (Object)original.MemberwiseClone();
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            if (parent != null) clone.transform.SetParent(parent, false);
            foreach (var pair in map) Serialization.CopyFields(pair.Key, pair.Value, map);
            Engine.BringToLife(clone);
            return map[original];
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false);
            map[src] = go;
            foreach (Component c in src.components)
            {
                Component copy;
                if (c is Transform)
                {
                    if (c is RectTransform) go.UseRectTransform();
                    copy = go.transform;
                }
                else copy = go.Attach(c.GetType());
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.parentTransform = go.transform;
                go.transform.children.Add(cc.transform);
            }
            return go;
        }
    }

    // How Instantiate copies component state: engine components copy all their state; game scripts copy what
    // Unity serializes (public or [SerializeField] fields of serializable types). References into the copied tree
    // are remapped, runtime listeners of UnityEvents are not copied.
    static class Serialization
    {
        static readonly Assembly engineAssembly = typeof(Object).Assembly;

        public static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == engineAssembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) continue;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    if (!engine && !Serializable(f.FieldType)) continue;
                    f.SetValue(dst, Copy(f.GetValue(src), map, f.GetValue(dst)));
                }
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Events.UnityEventBase).IsAssignableFrom(t)) return true;
            // A jagged array or a list of lists passes this recursive element check, unlike Unity,
            // which serializes no nested container.
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.Assembly == engineAssembly && t.IsValueType) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace != "System";
        }

        static object Copy(object v, Dictionary<Object, Object> map, object fresh)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (v is Events.UnityEventBase) return fresh ?? Activator.CreateInstance(v.GetType());
            if (v is Delegate) return null;
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            if (v is Array a)
            {
                Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(Copy(a.GetValue(i), map, null), i);
                return r;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var r = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) r.Add(Copy(e, map, null));
                return r;
            }
            // A [Serializable] class without a parameterless constructor is returned unchanged
            // below, so source and clone share one instance, unlike Unity, which gives the clone
            // its own copy.
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object r = Activator.CreateInstance(t);
                // Only public fields of the nested object are copied, unlike Unity, which also
                // copies its private [SerializeField] fields.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly) f.SetValue(r, Copy(f.GetValue(v), map, null));
                return r;
            }
            return v;
        }
    }
}
