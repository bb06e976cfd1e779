// Stand-in for NGUI's NGUITools (the UI plug-in is not rebuilt here): the object helpers the scripts call.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class NGUITools
{
    /// <summary>A new empty object under the parent, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>A copy of the prefab under the parent, at its origin, unrotated and unscaled, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>Destroys the object; a GameObject leaves its parent at once, so a grid no longer counts it.</summary>
    public static void Destroy(UnityEngine.Object obj)
    {
        if (obj == null)
            return;
        GameObject go = obj as GameObject;
        if (go != null)
            go.transform.SetParent(null);
        UnityEngine.Object.Destroy(obj);
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
            go.SetActive(state);
    }

    /// <summary>The first T on the object or above it.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go != null ? FindInParents<T>(go.transform) : null;
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        // A T that an object on the way holds comes first: a placeholder's GetComponent would make one on the spot.
        for (Transform t = trans; t != null; t = t.parent)
        {
            T[] comps = t.GetComponents<T>();
            if (comps.Length > 0)
                return comps[0];
        }
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
                return comp;
        }
        return null;
    }

    /// <summary>The camera that draws the layer: the first enabled camera on an object of that layer.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        foreach (Camera cam in UnityEngine.Object.FindObjectsOfType<Camera>())
        {
            if (cam.enabled && cam.gameObject.layer == layer)
                return cam;
        }
        return null;
    }

    /// <summary>Tells the widgets under the object that a parent changed; nothing is drawn here and widgets
    /// look their parent up when asked, so there is nothing to refresh.</summary>
    public static void MarkParentAsChanged(GameObject go)
    {
    }
}
