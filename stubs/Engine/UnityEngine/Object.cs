// Stand-in for Unity's Object (the engine is not rebuilt here): names, ids, destruction that makes an object
// compare equal to null, and Instantiate as a deep copy of an object tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;

        int id = ++nextId;
        string m_name = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int GetInstanceID() { return id; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public override bool Equals(object other)
        {
            if (other == null) return destroyed;
            return other is Object && this == (Object)other;
        }

        public override int GetHashCode() { return id; }

        // Destroy waits for the end of the frame, as Unity's does; with t it waits t seconds.
        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Player.QueueDestroy(obj, Time.time + t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        /// <summary>
        /// allowDestroyingAssets is ignored, so any object is destroyed at once, whereas Unity
        /// refuses to destroy assets unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Player.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in Player.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
            return list.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }

        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
        {
            return (T)Clone(original, parent, instantiateInWorldSpace, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, true, t => { t.position = position; t.rotation = rotation; });
        }

        static Object Clone(Object original, Transform parent, bool worldStays, Action<Transform> place)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            if (srcGo == null)
            {
                // An object outside a scene tree is copied field by field with MemberwiseClone, so
                // its reference fields, arrays and lists stay shared with the original, whereas
                // Unity copies the serialized data.
                Object copy = (Object)original.MemberwiseClone();
                copy.id = ++nextId;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject go = CopyTree(srcGo, map);
            go.name = srcGo.name + "(Clone)";
            foreach (Object o in map.Values)
                if (o is Component && !(o is Transform)) Remap(o, map);
            if (parent != null) go.transform.SetParentQuiet(parent, worldStays);
            if (place != null) place(go.transform);
            go.EnterScene();
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, false);
            map[src] = go;
            map[src.transform] = go.transform;
            go.tag = src.tag;
            go.layer = src.layer;
            go.placeholder = src.placeholder;
            go.fillDepth = src.fillDepth;
            go.view = src.view;
            go.noCollider = src.noCollider;
            go.activeSelfValue = src.activeSelf;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = CopyComponent(c);
                copy.ResetCopy(go);
                go.components.Add(copy);
                map[c] = copy;
            }
            for (int i = 0; i < src.transform.childCount; i++)
            {
                GameObject child = CopyTree(src.transform.GetChild(i).gameObject, map);
                child.transform.SetParentQuiet(go.transform, false);
            }
            return go;
        }

        // A new component (its own initial field values) gets the serialized fields of the original, as Unity's copy
        // does; the stand-in components (engine, UI plug-in) get all their fields but [NonSerialized] ones. Arrays and
        // lists are copied.
        static Component CopyComponent(Component c)
        {
            Type type = c.GetType();
            Component copy;
            try { copy = (Component)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { copy = (Component)c.MemberwiseClone(); }
            for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                bool stub = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (stub ? f.IsDefined(typeof(NonSerializedAttribute), false) : !IsSerialized(f)) continue;
                    object v = f.GetValue(c);
                    if (v is Array) v = ((Array)v).Clone();
                    else if (v is IList && v.GetType().IsGenericType)
                    {
                        IList l = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in (IList)v) l.Add(e);
                        v = l;
                    }
                    f.SetValue(copy, v);
                }
            }
            if (c is Behaviour) ((Behaviour)copy).enabledValue = ((Behaviour)c).enabledValue;
            return copy;
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
            Type t = f.FieldType;
            if (t.IsGenericType && t.GetGenericTypeDefinition() != typeof(List<>)) return false;
            // Any value-type or interface field passes this check, while Unity's serializer skips
            // interface fields and fields of the game's own structs that lack [Serializable].
            if (t.IsClass && t != typeof(string) && !t.IsArray && !t.IsGenericType && !typeof(Object).IsAssignableFrom(t) && !t.IsDefined(typeof(SerializableAttribute), false)) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        // Fields that point into the copied tree now point at the copies (also inside arrays and lists).
        static void Remap(Object copy, Dictionary<Object, Object> map)
        {
            for (Type t = copy.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(copy);
                    Object m;
                    if (v is Object)
                    {
                        if (map.TryGetValue((Object)v, out m)) f.SetValue(copy, m);
                    }
                    else if (v is IList && (v is Array || v.GetType().IsGenericType))
                    {
                        IList l = (IList)v;
                        for (int i = 0; i < l.Count; i++)
                            if (l[i] is Object && map.TryGetValue((Object)l[i], out m)) l[i] = m;
                            else if (l[i] is EventDelegate && ((EventDelegate)l[i]).target != null && map.TryGetValue(((EventDelegate)l[i]).target, out m))
                                l[i] = new EventDelegate((MonoBehaviour)m, ((EventDelegate)l[i]).methodName);
                    }
                }
            }
        }
    }
}
