// Stand-in for Unity's Transform (the engine is not rebuilt here): a plain tree of objects with local and world
// position, rotation and scale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform m_parent;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public int childCount { get { return children.Count; } }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_parent != null) t = t.m_parent;
                return t;
            }
        }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_parent) return;
            HashSet<GameObject> before = Player.ActiveTree(gameObject);
            SetParentQuiet(parent, worldPositionStays);
            if (parent != null && parent.gameObject.inScene && !gameObject.inScene)
            {
                gameObject.EnterScene();
                return;
            }
            Player.ActivityChanged(before, gameObject);
        }

        // Moves in the tree without life-cycle calls.
        internal void SetParentQuiet(Transform parent, bool worldPositionStays)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            Vector3 s = lossyScale;
            if (m_parent != null) m_parent.children.Remove(this);
            m_parent = parent;
            if (parent != null) parent.children.Add(this);
            if (!worldPositionStays) return;
            position = p;
            rotation = r;
            Vector3 ps = parent != null ? parent.lossyScale : Vector3.one;
            localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform GetChild(int index)
        {
            // A placeholder has whatever children its code asks for.
            while (gameObject.placeholder && index >= children.Count) NewBlankChild(children.Count.ToString());
            // Unity throws for an index at or past childCount; only a transform that is not a
            // placeholder does so here.
            return children[index];
        }

        internal Transform NewBlankChild(string name, int fillDepth = -1)
        {
            GameObject go = new GameObject(name, false);
            go.placeholder = true;
            go.fillDepth = fillDepth < 0 ? gameObject.fillDepth : fillDepth;
            go.transform.SetParentQuiet(this, false);
            go.AddViewComponents();
            if (gameObject.inScene) go.EnterScene();
            return go.transform;
        }

        // Finds a child by name, or a descendant by path "a/b/c".
        public Transform Find(string n)
        {
            Transform t = FindQuiet(n);
            if (t != null || !gameObject.placeholder) return t;
            // On a placeholder, each missing part of the path is made as a blank child, so the
            // result is never null, while Unity's Find returns null.
            t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = t.FindQuiet(part);
                t = next != null ? next : t.NewBlankChild(part);
            }
            return t;
        }

        internal Transform FindQuiet(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform found = null;
                foreach (Transform c in t.children)
                    if (c.name == part)
                    {
                        found = c;
                        break;
                    }
                if (found == null) return null;
                t = found;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t.m_parent)
                if (t == parent) return true;
            return false;
        }

        /// <summary>
        /// A root transform always reports 0 here and ignores SetSiblingIndex, while Unity orders
        /// root objects within their scene.
        /// </summary>
        public int GetSiblingIndex() { return m_parent != null ? m_parent.children.IndexOf(this) : 0; }

        public void SetSiblingIndex(int index)
        {
            if (m_parent == null) return;
            m_parent.children.Remove(this);
            m_parent.children.Insert(Mathf.Clamp(index, 0, m_parent.children.Count), this);
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public void DetachChildren()
        {
            foreach (Transform c in children.ToArray()) c.SetParent(null, true);
        }

        public Vector3 position
        {
            get { return m_parent != null ? m_parent.TransformPoint(localPosition) : localPosition; }
            set { localPosition = m_parent != null ? m_parent.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation
        {
            get { return m_parent != null ? m_parent.rotation * localRotation : localRotation; }
            set { localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value; }
        }

        public Vector3 lossyScale
        {
            get { return m_parent != null ? Vector3.Scale(m_parent.lossyScale, localScale) : localScale; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
            set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }
    }
}
