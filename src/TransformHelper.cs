/*
 * Finds a descendant by name or path and returns it as a GameObject or a component, or null when
 * nothing matches. The GameObject overloads just forward to the Transform ones.
 */
using UnityEngine;

/// <summary>
/// 按名字(或 "a/b" 路径)在子孙节点里找物体：先按路径找直接子节点，找不到再逐层往下找。
/// 也作为 transform.FindChild(...) / gameObject.MarkParentAsChanged() 的扩展方法使用。
/// </summary>
public static class TransformHelper
{
    public static GameObject FindChild(this Transform transform, string name)
    {
        Transform t = FindTransform(transform, name);
        return t != null ? t.gameObject : null;
    }

    public static GameObject FindChild(this GameObject go, string name)
    {
        return FindChild(go.transform, name);
    }

    public static T FindChild<T>(this Transform transform, string name) where T : Component
    {
        Transform t = FindTransform(transform, name);
        return t != null ? t.GetComponent<T>() : null;
    }

    public static T FindChild<T>(this GameObject go, string name) where T : Component
    {
        return FindChild<T>(go.transform, name);
    }

    static Transform FindTransform(Transform transform, string name)
    {
        // Transform.Find resolves the name, or an "a/b" path, under this node's direct children
        // first, so a match here wins over deeper ones.
        Transform t = transform.Find(name);
        if (t != null)
            return t;
        // Searches depth-first over the children in index order, so the first match in that order
        // is returned. On a miss, the whole subtree is searched.
        for (int i = 0; i < transform.childCount; i++)
        {
            t = FindTransform(transform.GetChild(i), name);
            if (t != null)
                return t;
        }
        return null;
    }

    public static void MarkParentAsChanged(this GameObject go)
    {
        NGUITools.MarkParentAsChanged(go);
    }
}
