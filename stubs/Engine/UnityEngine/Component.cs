// Stand-in for Unity's Component and Behaviour (the engine is not rebuilt here): a part of a GameObject; the
// GetComponent family forwards to its GameObject.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject m_gameObject;

        internal void Attach(GameObject go) { m_gameObject = go; }

        // Called on a fresh copy made by Instantiate.
        internal virtual void ResetCopy(GameObject go)
        {
            m_gameObject = go;
            destroyed = false;
        }

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }

        public override string name
        {
            get { return m_gameObject != null ? m_gameObject.name : base.name; }
            set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; }
        }

        public string tag
        {
            get { return m_gameObject.tag; }
            set { m_gameObject.tag = value; }
        }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Transform)
            {
                m_gameObject.DestroyNow();
                return;
            }
            if (this is MonoBehaviour)
            {
                MonoBehaviour b = (MonoBehaviour)this;
                if (b.enabled && m_gameObject.activeInHierarchy) Player.Disable(b);
                Player.Remove(b);
            }
            m_gameObject.components.Remove(this);
            destroyed = true;
        }

        // On a placeholder, the public and [SerializeField] fields of engine-object types are filled with blank
        // placeholders named after the field (arrays: 64 of them, "field[i]"), as if the prefab held them. The
        // components of those placeholders are filled in turn, down to Player.placeholderDepth; below it, the fields a
        // view names.
        internal void FillFields(int depth)
        {
            Dictionary<string, string[]> view = null;
            for (Transform p = transform; p != null && view == null; p = p.parent) view = p.gameObject.view;
            // A view's "=name" entry lists the bool fields the prefab turns on in the scripts of the object of that name.
            string[] flags;
            if (view != null && view.TryGetValue("=" + gameObject.name, out flags))
                foreach (string flag in flags)
                {
                    FieldInfo fi = GetType().GetField(flag);
                    if (fi != null && fi.FieldType == typeof(bool)) fi.SetValue(this, true);
                }
            // An object whose scripts the view names is part of the prefab: its fields are filled at any depth; past the
            // placeholder depth, of the other objects only the fields a view names are filled.
            bool deep = depth >= Player.placeholderDepth && (view == null || !view.ContainsKey("+" + gameObject.name));
            if (deep && view == null) return;
            // The game's own classes; a stand-in component's fields are its own business, but for those a view names on
            // its object ("object.field": a tab's target).
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                bool own = t.Assembly != typeof(Component).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Object.IsSerialized(f)) continue;
                    Type ft = f.FieldType;
                    object v = f.GetValue(this);
                    string[] names = null;
                    // "object.field" names what the field of a script on that object holds, before "field" for all.
                    if (view != null && !view.TryGetValue(gameObject.name + "." + f.Name, out names) && own) view.TryGetValue(f.Name, out names);
                    if ((deep || !own) && names == null) continue;
                    // An object the view names is part of the prefab: the fields of its components count from the top again.
                    int d = names != null ? -1 : depth;
                    if (ft.IsArray && IsFillable(ft.GetElementType()))
                    {
                        // An array the code made already keeps its length; its empty slots are filled. The view names them.
                        Array a = v != null ? (Array)v : Array.CreateInstance(ft.GetElementType(), names != null ? names.Length : 64);
                        for (int i = 0; i < a.Length; i++)
                            if (a.GetValue(i) == null) a.SetValue(Blank(names != null && i < names.Length ? names[i] : f.Name + "[" + i + "]", ft.GetElementType(), d, a), i);
                        f.SetValue(this, a);
                    }
                    // Unity's serializer leaves no list field null: a list is at least empty (of numbers too); the view names its items.
                    else if (v == null && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(ft);
                        if (names != null && IsFillable(ft.GetGenericArguments()[0])) foreach (string n in names) list.Add(Blank(n, ft.GetGenericArguments()[0], d));
                        f.SetValue(this, list);
                    }
                    // A view's empty list for a field: the prefab leaves it empty (the code sets it). A field of an abstract
                    // script type (a tween) holds the script the view puts on the object it names.
                    else if (v == null && (IsFillable(ft) || names != null && typeof(Component).IsAssignableFrom(ft)) && (names == null || names.Length > 0)) f.SetValue(this, Blank(names != null ? names[0] : f.Name, ft, d));
                }
            }
        }

        static bool Holds(Array a, GameObject go)
        {
            foreach (object o in a)
                if (o != null && (o is GameObject ? (GameObject)o : ((Component)o).gameObject) == go) return true;
            return false;
        }

        static bool IsFillable(Type t)
        {
            return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
        }

        Object Blank(string name, Type type, int depth, Array taken = null)
        {
            // A view's name with '/' is a path under this object, and a name one of its children (or of the object the
            // path names) has is that child: one object of the prefab that several fields hold (a grid's items as
            // buttons too), but a name repeated in one array is that many objects. Else "a/b" puts a new object b
            // under the prefab's object a, "../b" an object b beside this one (a grid's item template), and "/a" the
            // object a under the prefab's root (the page a tab turns on).
            Transform from = transform;
            if (name.StartsWith("/"))
            {
                while (from.gameObject.view == null && from.parent != null) from = from.parent;
                name = name.Substring(1);
            }
            for (; name.StartsWith("../") && from.parent != null; name = name.Substring(3)) from = from.parent;
            Transform under = name.LastIndexOf('/') > 0 ? from.Find(name.Substring(0, name.LastIndexOf('/'))) : from;
            string leaf = name.Substring(name.LastIndexOf('/') + 1);
            Transform old = null;
            if (under != null)
                foreach (Transform c in under)
                    if (old == null && c.name == leaf && (taken == null || !Holds(taken, c.gameObject))) old = c;
            if (old != null) return type == typeof(GameObject) ? old.gameObject : type == typeof(Transform) ? old : (Object)old.gameObject.GetComponent(type);
            GameObject go = new GameObject(leaf, false);
            go.placeholder = true;
            go.fillDepth = depth + 1;
            go.transform.SetParentQuiet(under, false);
            go.AddViewComponents();
            // GetComponent: a script the view put on the object already is the one the field holds (a placeholder adds it else).
            Object r = type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : (Object)go.GetComponent(type);
            if (gameObject.inScene) go.EnterScene();
            return r;
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (value == enabledValue) return;
                enabledValue = value;
                MonoBehaviour b = this as MonoBehaviour;
                if (b == null || destroyed || !gameObject.activeInHierarchy || !b.awoken) return;
                if (value) Player.Enable(b);
                else Player.Disable(b);
            }
        }

        public bool isActiveAndEnabled { get { return enabledValue && !destroyed && gameObject.activeInHierarchy; } }
    }
}
