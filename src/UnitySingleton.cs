/*
 * The first Instance read looks for an existing T in the scene, or creates a GameObject named
 * after the type with a T added, and caches the result. That object then gets DontDestroyOnLoad.
 */
using UnityEngine;

/// <summary>
/// 针对Unity的单件模式
/// </summary>
/// <typeparam name="T"></typeparam>
public class UnitySingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                T instance = (T)FindObjectOfType(typeof(T));
                _instance = instance;
                if (instance == null)
                {
                    GameObject prefab = new GameObject(typeof (T).ToString());
                    _instance = prefab.AddComponent<T>();
                }
                // Applied only when the instance is first resolved, through the DontDestroyOnLoad
                // extension on its GameObject.
                _instance.gameObject.DontDestroyOnLoad();
            }
            return _instance;
        }
    }


    /// <summary>
    /// Checks the cached field without triggering the find-or-create path in Instance, so it
    /// returns false before the first resolution.
    /// </summary>
    public static bool IsExist()
    {
        if (_instance != null)
            return true;
        else
            return false;
    }
}
