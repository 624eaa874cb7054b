// Stand-in of the Unity engine: the player loop. Messages are found by reflection (private ones too) and sent in
// Unity's order: Awake/OnEnable on creation or activation, Start before the first Update, Update, invokes,
// coroutines, engine components (Animator...), LateUpdate, end-of-frame coroutines, then deferred Destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Engine components that advance with the game clock (Animator, Animation...).
    internal interface IFrameTicked { void Tick(float dt); }

    internal sealed class InvokeEntry
    {
        public MonoBehaviour owner;
        public string method;
        public float time, repeat;
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> delayedDestroys = new List<KeyValuePair<Object, float>>();
        internal static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static float time, deltaTime;
        internal static int frameCount;
        internal static bool quitRequested;
        internal static Action afterFrame; // scene loads requested during the frame

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(AnyInstance | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argCount) { found = m; break; }
            methods[key] = found;
            return found;
        }

        // Sends a message if the script defines it; an exception is logged as Unity does and the loop goes on.
        internal static object Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), message, args.Length);
            if (m == null) return null;
            try { return m.Invoke(b, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }

        internal static void Activate(MonoBehaviour b)
        {
            if (b.destroyed || b.go.isAsset) return;
            if (!b.awoken)
            {
                b.awoken = true;
                behaviours.Add(b);
                Send(b, "Awake");
                if (b.destroyed || !b.go.activeInHierarchy) return;
            }
            if (b.enabled && !b.running)
            {
                b.running = true;
                Send(b, "OnEnable");
            }
        }

        internal static void Deactivate(MonoBehaviour b, bool stopCoroutines)
        {
            if (b.running)
            {
                b.running = false;
                Send(b, "OnDisable");
            }
            if (stopCoroutines) StopCoroutines(b, c => true);
        }

        // Sends Awake/OnEnable or OnDisable through the part of the tree whose activeInHierarchy changed.
        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (go.isAsset || go.destroyed) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb) { if (nowActive) Activate(mb); else Deactivate(mb, true); }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf && child.parentTransform == go.transform) ActivationChanged(child.gameObject, nowActive);
        }

        // Makes a freshly built tree (Instantiate, view loading) part of the running scene.
        internal static void BringToLife(GameObject root)
        {
            Transform p = root.transform.parentTransform;
            if (p != null && p.gameObject.isAsset) return;
            SetLive(root);
            if (p == null) roots.Add(root);
            if (root.activeInHierarchy) ActivationChanged(root, true);
        }
        static void SetLive(GameObject go)
        {
            go.isAsset = false;
            foreach (Transform c in go.transform.children) SetLive(c.gameObject);
        }

        internal static IEnumerable<GameObject> AllLive(bool includeInactive)
        {
            foreach (GameObject r in roots.ToArray())
                foreach (GameObject go in Walk(r, includeInactive)) yield return go;
        }
        internal static IEnumerable<GameObject> Walk(GameObject go, bool includeInactive)
        {
            if (go.destroyed || (!includeInactive && !go.activeSelf)) yield break;
            yield return go;
            foreach (Transform c in go.transform.children.ToArray())
                foreach (GameObject g in Walk(c.gameObject, includeInactive)) yield return g;
        }

        internal static bool PathMatches(GameObject go, string path)
        {
            if (path.IndexOf('/') < 0) return go.name == path;
            bool anchored = path.StartsWith("/");
            string[] parts = path.Trim('/').Split('/');
            Transform t = go.transform;
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parentTransform)
                if (t == null || t.name != parts[i]) return false;
            return !anchored || t == null;
        }

        internal static string PathOf(GameObject go)
        {
            string p = go.name;
            for (Transform t = go.transform.parentTransform; t != null; t = t.parentTransform) p = t.name + "/" + p;
            return p;
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object o, float delay)
        {
            if (delay > 0) delayedDestroys.Add(new KeyValuePair<Object, float>(o, time + delay));
            else if (!destroyQueue.Contains(o)) destroyQueue.Add(o);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.destroyed) return;
            if (go.activeInHierarchy) ActivationChanged(go, false);
            SendDestroy(go);
            Transform p = go.transform.parentTransform;
            if (p != null) p.children.Remove(go.transform);
            else roots.Remove(go);
            MarkDestroyed(go);
        }
        static void SendDestroy(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) { Send(mb, "OnDestroy"); Forget(mb); }
            foreach (Transform c in go.transform.children.ToArray()) SendDestroy(c.gameObject);
        }
        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform c in go.transform.children) MarkDestroyed(c.gameObject);
        }
        static void Forget(MonoBehaviour mb)
        {
            StopCoroutines(mb, c => true);
            invokes.RemoveAll(i => i.owner == (object)mb);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + c.name + "'."); return; }
            if (c is MonoBehaviour mb)
            {
                if (mb.go.activeInHierarchy) Deactivate(mb, true);
                if (mb.awoken) Send(mb, "OnDestroy");
                Forget(mb);
            }
            c.go.components.Remove(c);
            c.destroyed = true;
        }

        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, method = method, routine = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines) if (c.owner == (object)owner && which(c)) c.done = true;
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; return; }
                IEnumerator e = co.stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.done = true; return; }
                if (!moved) { co.stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.yieldFrame = frameCount;
                if (y is WaitForSeconds w) co.resumeAt = time + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co)
        {
            if (co.owner.destroyed) { co.done = true; return false; }
            object w = co.wait;
            if (w is WaitForEndOfFrame) return false;
            if (w is Coroutine other) return other.done;
            if (w is WaitForSeconds) return time >= co.resumeAt && frameCount > co.yieldFrame;
            // Any other yielded value, such as an AsyncOperation or a CustomYieldInstruction,
            // resumes on the next frame here; Unity waits until the operation is done or
            // keepWaiting turns false.
            return frameCount > co.yieldFrame;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, time = time + delay, repeat = repeat });
        }

        // ---- the frame ----

        internal static void Step(float dt)
        {
            // The step length is taken as given with no upper cap, where Unity clamps
            // Time.deltaTime to Time.maximumDeltaTime after a long stall.
            deltaTime = dt;
            time += dt;
            frameCount++;
            while (posted.TryDequeue(out Action a)) Run(a);

            foreach (var d in delayedDestroys.ToArray())
                if (d.Value <= time) { delayedDestroys.Remove(d); QueueDestroy(d.Key, 0); }

            behaviours.RemoveAll(b => b.destroyed);
            MonoBehaviour[] snapshot = behaviours.ToArray();
            foreach (MonoBehaviour b in snapshot)
                if (b.running && !b.started && !b.destroyed)
                {
                    b.started = true;
                    if (Send(b, "Start") is IEnumerator routine) StartCoroutine(b, routine, "Start");
                }
            foreach (MonoBehaviour b in snapshot)
                if (b.running && b.started && !b.destroyed) Send(b, "Update");

            foreach (InvokeEntry i in invokes.ToArray())
            {
                if (i.time > time || !invokes.Contains(i)) continue;
                if (i.repeat > 0) i.time += i.repeat; else invokes.Remove(i);
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                Send(i.owner, i.method);
            }

            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && Ready(co)) Advance(co);

            foreach (GameObject go in AllLive(false))
                foreach (Component c in go.components.ToArray())
                    if (c is IFrameTicked t && (!(c is Behaviour be) || be.enabled)) t.Tick(dt);

            foreach (MonoBehaviour b in snapshot)
                if (b.running && b.started && !b.destroyed) Send(b, "LateUpdate");

            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.wait is WaitForEndOfFrame)
                {
                    if (co.owner.destroyed) co.done = true; else Advance(co);
                }
            coroutines.RemoveAll(c => c.done);

            // Objects destroyed during the frame are only removed here, after LateUpdate and after
            // end-of-frame coroutines have run, so those coroutines still see them; in Unity the
            // removal comes before rendering and so before WaitForEndOfFrame resumes.
            EndOfFrame();
            Input.EndFrame();
        }

        internal static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                Object.DestroyImmediate(o);
            }
            Action load = afterFrame;
            afterFrame = null;
            load?.Invoke();
        }

        internal static void Run(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void Reset()
        {
            foreach (GameObject r in roots.ToArray()) DestroyGameObject(r);
            roots.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear();
            destroyQueue.Clear(); delayedDestroys.Clear(); afterFrame = null;
            while (posted.TryDequeue(out _)) { }
            time = 0; deltaTime = 0; frameCount = 0; quitRequested = false;
            Resources.cache.Clear();
            Input.EndFrame();
        }
    }
}
