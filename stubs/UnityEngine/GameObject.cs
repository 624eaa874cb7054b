// Stand-in of the Unity engine: GameObject and Component (component lists, activation, lookups, Find by name or path).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool isAsset;     // a prefab loaded from Resources: never receives messages
        [NonSerialized] internal bool keepOnLoad;  // DontDestroyOnLoad
        bool m_active = true;
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool live)
        {
            this.name = name;
            components.Add(new Transform { go = this });
            if (live) Engine.roots.Add(this);
            else isAsset = true;
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            bool was = activeInHierarchy;
            m_active = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
        }

        internal Component Attach(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this;
            if (typeof(EventSystems.UIBehaviour).IsAssignableFrom(t) || t == typeof(Canvas)) UseRectTransform();
            components.Add(c);
            return c;
        }

        // Replaces the plain Transform by a RectTransform, as adding a UI component does in Unity.
        internal void UseRectTransform()
        {
            Transform old = transform;
            if (old is RectTransform) return;
            var rt = new RectTransform { go = this };
            rt.localPosition = old.localPosition; rt.localRotation = old.localRotation; rt.localScale = old.localScale;
            rt.parentTransform = old.parentTransform;
            if (old.parentTransform != null) old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = rt;
            rt.children.AddRange(old.children);
            foreach (Transform c in rt.children) c.parentTransform = rt;
            components[0] = rt;
        }

        public T AddComponent<T>() where T : Component
        {
            Component c = Attach(typeof(T));
            if (!isAsset && activeInHierarchy && c is MonoBehaviour mb) Engine.Activate(mb);
            return (T)c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var r = new List<T>();
            foreach (Component c in components) if (c is T t && !c.destroyed) r.Add(t);
            return r.ToArray();
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var r = new List<T>();
            Collect(this, includeInactive, r);
            return r.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> r)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components) if (c is T t && !c.destroyed) r.Add(t);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, includeInactive, r);
        }
        public T GetComponentInParent<T>()
        {
            // Activity is not checked, so inactive objects and their parents are searched too,
            // while Unity's GetComponentInParent without includeInactive skips components on
            // inactive objects.
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        // Active objects only; a name with '/' is matched as a path ending at the object (a leading '/' anchors it at a root).
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.AllLive(false))
                if (Engine.PathMatches(go, name)) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag)
        {
            // Any tag string is accepted, and a tag that no active object carries, defined or not,
            // gives null here, unlike Unity, which throws for a tag that is not defined.
            foreach (GameObject go in Engine.AllLive(false)) if (go.tag == tag) return go;
            return null;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb && !go.isAsset && go.activeInHierarchy)
                {
                    if (value) Engine.Activate(mb); else Engine.Deactivate(mb, false);
                }
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && go.activeInHierarchy; } }
    }
}
