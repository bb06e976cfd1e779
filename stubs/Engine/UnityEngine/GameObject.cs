// Stand-in for Unity's GameObject (the engine is not rebuilt here): a named node that holds components, with
// activation that drives the MonoBehaviour life cycle, and the blank placeholders that stand in for missing prefabs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inScene;
        internal bool keepOnLoad;
        // A placeholder stands in for a prefab no file holds: Find and GetComponent create what is asked for.
        internal bool placeholder;
        internal int fillDepth;
        // The prefab's view (<path>.view.json): the names of the objects its fields hold, where a file gives them.
        internal Dictionary<string, string[]> view;
        // A prefab's object that the view says has no collider: NGUI's camera never hits it.
        internal bool noCollider;
        Transform m_transform;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool enterScene)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.Attach(this);
            components.Add(m_transform);
            if (enterScene) EnterScene();
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!inScene || destroyed) return false;
                for (Transform t = m_transform; t != null; t = t.parent)
                    if (!t.gameObject.activeSelfValue) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelfValue) return;
            HashSet<GameObject> before = Player.ActiveTree(this);
            activeSelfValue = value;
            Player.ActivityChanged(before, this);
        }

        // Puts a new tree into the scene: Awake and OnEnable for the active objects.
        internal void EnterScene()
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(this, tree);
            foreach (GameObject go in tree)
            {
                go.inScene = true;
                Player.objects.Add(go);
            }
            foreach (GameObject go in tree)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed && go.activeInHierarchy) Player.Activate((MonoBehaviour)c);
        }

        internal static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, list);
        }

        // A view's "+name" entry lists the game's scripts that the prefab's object of that name carries, its "/name"
        // entry the children that object holds (a grid's items).
        internal void AddViewComponents()
        {
            Dictionary<string, string[]> v = null;
            for (Transform p = m_transform; p != null && v == null; p = p.parent) v = p.gameObject.view;
            string[] types;
            // Its "-" entry names the objects the prefab holds inactive (a dialog that the code opens).
            if (v != null && v.TryGetValue("-", out types) && Array.IndexOf(types, name) >= 0) activeSelfValue = false;
            // Its "!" entry names the objects the prefab holds without a collider (a list row whose button takes the taps).
            if (v != null && v.TryGetValue("!", out types) && Array.IndexOf(types, name) >= 0) noCollider = true;
            if (v != null && v.TryGetValue("/" + name, out types) && m_transform.childCount == 0)
                // A child the view names is the prefab's own object: its fields fill as the prefab root's do.
                foreach (string child in types)
                    m_transform.NewBlankChild(child, 0);
            if (v == null || !v.TryGetValue("+" + name, out types)) return;
            // A script the view names has its fields filled as a prefab's own root would (a tab or list item of a panel).
            int depth = fillDepth;
            fillDepth = 0;
            foreach (string typeName in types)
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    if (a.GetType(typeName) != null && GetComponent(typeName) == null) AddComponent(a.GetType(typeName));
            // Its "name.member" entries: values the prefab gives those scripts (a scroll view's movement, a button's methods
            // to call); the objects their fields hold are named in FillFields.
            foreach (KeyValuePair<string, string[]> e in v)
                if (e.Key.StartsWith(name + "."))
                    foreach (Component c in components)
                    {
                        FieldInfo m = c.GetType().GetField(e.Key.Substring(name.Length + 1));
                        // A button's "On Click" list: each name is a method of the script above it that the prefab calls.
                        if (m != null && m.FieldType == typeof(List<EventDelegate>))
                            foreach (string method in e.Value)
                                for (Transform p = m_transform.parent; p != null; p = p.parent)
                                {
                                    Component target = p.gameObject.components.Find(t => t is MonoBehaviour && t.GetType().GetMethod(method, Type.EmptyTypes) != null);
                                    if (target == null) continue;
                                    ((List<EventDelegate>)m.GetValue(c)).Add(new EventDelegate((MonoBehaviour)target, method));
                                    break;
                                }
                        else if (m != null && !typeof(Object).IsAssignableFrom(m.FieldType) && !m.FieldType.IsArray) m.SetValue(c, m.FieldType.IsEnum ? Enum.Parse(m.FieldType, e.Value[0]) : Convert.ChangeType(e.Value[0], m.FieldType));
                        // "object.enabled": [false], a script the prefab holds switched off (a tween the code plays).
                        else if (m == null && c is Behaviour && e.Key == name + ".enabled") ((Behaviour)c).enabled = bool.Parse(e.Value[0]);
                    }
            fillDepth = depth;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.Attach(this);
            components.Add(c);
            if (placeholder) c.FillFields(fillDepth);
            if (c is MonoBehaviour && activeInHierarchy) Player.Activate((MonoBehaviour)c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if ((c.GetType().Name == type || c.GetType().FullName == type) && !c.destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (c is T && !c.destroyed) list.Add((T)(object)c);
            return list.ToArray();
        }

        Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = FindInChildren(this, type, includeInactive);
            if (c == null && placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            return c;
        }

        static Component FindInChildren(GameObject go, Type type, bool includeInactive)
        {
            if (!includeInactive && !go.activeSelfValue) return null;
            foreach (Component c in go.components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            foreach (Transform child in go.transform.children)
            {
                Component c = FindInChildren(child.gameObject, type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }

        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            AddInChildren(this, list, includeInactive);
            return list.ToArray();
        }

        static void AddInChildren<T>(GameObject go, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !go.activeSelfValue) return;
            foreach (Component c in go.components)
                if (c is T && !c.destroyed) list.Add((T)(object)c);
            foreach (Transform child in go.transform.children) AddInChildren(child.gameObject, list, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components)
                    if (c is T && !c.destroyed) return (T)(object)c;
            return default(T);
        }

        // Finds an active object by name, or by path ("a/b/c"; "/a/b" starts at a root).
        public static GameObject Find(string name)
        {
            bool fromRoot = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in Player.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (go.name == first && (!fromRoot || go.transform.parent == null))
                {
                    if (slash < 0) return go;
                    Transform t = go.transform.FindQuiet(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed && Player.Call(c, methodName, value)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            List<GameObject> tree = new List<GameObject>();
            Collect(this, tree);
            foreach (GameObject go in tree)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is Behaviour && ((Behaviour)c).enabled && c is MonoBehaviour) Player.Disable((MonoBehaviour)c);
            foreach (GameObject go in tree)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour) Player.Remove((MonoBehaviour)c);
            m_transform.SetParentQuiet(null, false);
            foreach (GameObject go in tree)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
                Player.objects.Remove(go);
            }
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
