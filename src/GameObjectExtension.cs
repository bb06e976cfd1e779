using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Objects kept across scene loads are listed, so a restart of the game can clear them all.
/// </summary>
public static class GameObjectExtension
{
    private static List<GameObject> dontDestroyGameObjects = new List<GameObject>();

    public static void DontDestroyOnLoad(this GameObject go)
    {
        Object.DontDestroyOnLoad(go);
        if (!dontDestroyGameObjects.Contains(go))
            dontDestroyGameObjects.Add(go);
    }

    public static void DontDestroyOnLoad(this Component component)
    {
        component.gameObject.DontDestroyOnLoad();
    }

    public static void ClearDontDestroyGameObjects()
    {
        foreach (GameObject go in dontDestroyGameObjects)
        {
            if (go) Object.Destroy(go);
        }
        dontDestroyGameObjects.Clear();
    }
}
