// Stand-in for Unity's player loop (stand-in only, not a Unity class): holds the scene's objects and runs the
// frames. Step() is one frame: Time advances, then Start, FixedUpdate, Update (and the input), coroutines, invokes, LateUpdate,
// end-of-frame coroutines, and the destroys that were waiting for the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Player
    {
        public static float frameSeconds = 1f / 30f;
        // The host's scene table: builds the objects of the named scene.
        public static Action<string> SceneLoader;
        public static string ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");

        // How deep placeholder fields are filled with placeholders that have their own fields filled.
        internal static int placeholderDepth = 2;
        internal static readonly HashSet<GameObject> objects = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal class InvokeEntry
        {
            public readonly MonoBehaviour owner;
            public readonly string method;
            public float time;
            public readonly float repeat;

            public InvokeEntry(MonoBehaviour owner, string method, float time, float repeat)
            {
                this.owner = owner;
                this.method = method;
                this.time = time;
                this.repeat = repeat;
            }
        }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++) Step();
        }

        public static void Step()
        {
            Step((Action)null);
        }

        // One frame in which input (a tap) is handled after Update, where NGUI's camera handles it.
        public static void Step(Action input)
        {
            Time.frameCount++;
            // Each frame lasts exactly frameSeconds (scaled by timeScale for deltaTime), and
            // realtimeSinceStartup counts these steps rather than the clock; Unity measures real
            // elapsed time.
            Time.unscaledDeltaTime = frameSeconds;
            Time.deltaTime = frameSeconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += frameSeconds;

            foreach (AsyncOperation op in loads.ToArray())
            {
                if (!op.allowSceneActivation) continue;
                loads.Remove(op);
                // The whole load happens at once, at the start of the first frame in which
                // activation is allowed, while Unity spreads an asynchronous load over several
                // frames.
                LoadNow(op.scene);
                op.progress = 1f;
                op.isDone = true;
            }

            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    object r = CallLife(b, "Start");
                    if (r is IEnumerator && b.isActiveAndEnabled) StartCoroutine(b, (IEnumerator)r, null);
                }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
            // times per frame to keep a fixed time step.
            RunAll("FixedUpdate");
            RunAll("Update");
            if (input != null) input();
            RunCoroutines(false);
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.owner.destroyed) invokes.Remove(e);
                if (Time.time < e.time || !invokes.Contains(e)) continue;
                if (e.repeat >= 0f) e.time += Math.Max(e.repeat, 1e-4f);
                else invokes.Remove(e);
                if (!Call(e.owner, e.method, null)) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
            }
            RunAll("LateUpdate");
            RunCoroutines(true);
            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
                if (Time.time >= d.Value) d.Key.DestroyNow();
            destroys.RemoveAll(d => d.Key.destroyed);
        }

        // Destroys every object and zeroes Time (for tests).
        public static void Reset()
        {
            foreach (GameObject go in SceneObjects())
                if (go.transform.parent == null) go.DestroyNow();
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            loads.Clear();
            destroys.Clear();
            Resources.cache.Clear();
            Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
        }

        internal static GameObject[] SceneObjects() { return new List<GameObject>(objects).ToArray(); }

        internal static void QueueDestroy(Object obj, float time) { destroys.Add(new KeyValuePair<Object, float>(obj, time)); }

        static void RunAll(string method)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled) CallLife(b, method);
        }

        // The old scene's objects go (those not kept by DontDestroyOnLoad), the host builds the new one, and every
        // live behaviour hears OnLevelWasLoaded.
        internal static void LoadNow(string scene)
        {
            foreach (GameObject go in SceneObjects())
                if (go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
            int index = SceneManager.SetActive(scene);
            if (SceneLoader != null) SceneLoader(scene);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnLevelWasLoaded", index);
        }

        internal static HashSet<GameObject> ActiveTree(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            GameObject.Collect(root, tree);
            tree.RemoveAll(go => !go.activeInHierarchy);
            return new HashSet<GameObject>(tree, ReferenceEqualityComparer.Instance);
        }

        // After a change of activation in root's tree: Awake/OnEnable for what came alive, OnDisable for what went
        // out (its coroutines stop).
        internal static void ActivityChanged(HashSet<GameObject> before, GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            GameObject.Collect(root, tree);
            foreach (GameObject go in tree)
            {
                bool was = before.Contains(go), now = go.activeInHierarchy;
                if (was == now) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || b.destroyed) continue;
                    if (now)
                    {
                        if (go.activeInHierarchy) Activate(b);
                    }
                    else
                    {
                        if (b.enabled && b.awoken) Disable(b);
                        b.StopAllCoroutines();
                    }
                }
            }
        }

        internal static void Activate(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                behaviours.Add(b);
                CallLife(b, "Awake");
            }
            if (b.isActiveAndEnabled) Enable(b);
        }

        internal static void Enable(MonoBehaviour b) { CallLife(b, "OnEnable"); }

        internal static void Disable(MonoBehaviour b) { CallLife(b, "OnDisable"); }

        internal static void Remove(MonoBehaviour b)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)b) c.done = true;
            invokes.RemoveAll(e => e.owner == (object)b);
            if (b.awoken) CallLife(b, "OnDestroy");
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine();
            c.owner = owner;
            c.routine = routine;
            c.methodName = methodName;
            c.stack.Push(routine);
            coroutines.Add(c);
            Run(c);
            return c;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)) c.done = true;
                if (c.done)
                {
                    coroutines.Remove(c);
                    continue;
                }
                if (Ready(c, endOfFrame)) Resume(c);
            }
        }

        // A coroutine that waits for this one goes on as soon as it ends.
        static void Resume(Coroutine c)
        {
            Run(c);
            if (!c.done) return;
            foreach (Coroutine w in coroutines.ToArray())
                if (w.wait == c && !w.done) Resume(w);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds) return Time.time >= c.waitUntil && Time.frameCount > c.waitFrame;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            return Time.frameCount > c.waitFrame;
        }

        // Runs a coroutine to its next yield; a yielded IEnumerator runs nested.
        static void Run(Coroutine c)
        {
            while (!c.done)
            {
                if (c.stack.Count == 0)
                {
                    c.done = true;
                    break;
                }
                IEnumerator e = c.stack.Peek();
                bool moved;
                try
                {
                    moved = e.MoveNext();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    c.done = true;
                    break;
                }
                if (!moved)
                {
                    c.stack.Pop();
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator)
                {
                    c.stack.Push((IEnumerator)y);
                    continue;
                }
                if (y is Coroutine && ((Coroutine)y).done) continue;
                c.wait = y;
                c.waitFrame = Time.frameCount;
                if (y is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == args)
                    {
                        m = mi;
                        break;
                    }
            methods[key] = m;
            return m;
        }

        static object CallLife(MonoBehaviour b, string method)
        {
            MethodInfo m = FindMethod(b.GetType(), method, 0);
            if (m == null) return null;
            return Invoke(m, b, null);
        }

        static object Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException);
                return null;
            }
        }

        // SendMessage, Invoke and OnLevelWasLoaded: the method of that name with one argument or none.
        internal static bool Call(Component target, string method, object arg)
        {
            MethodInfo m = FindMethod(target.GetType(), method, 1);
            if (m != null && (arg == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
            {
                Invoke(m, target, new object[] { arg });
                return true;
            }
            m = FindMethod(target.GetType(), method, 0);
            if (m == null) return false;
            object r = Invoke(m, target, null);
            if (r is IEnumerator && target is MonoBehaviour && ((MonoBehaviour)target).isActiveAndEnabled)
                StartCoroutine((MonoBehaviour)target, (IEnumerator)r, method);
            return true;
        }
    }
}
