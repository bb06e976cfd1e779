/*
 * The first Instance read looks for an existing T in the scene, or else creates a GameObject named
 * after the type and adds a T. The result is cached in _instance until that field reads null
 * again.
 */
using UnityEngine;

/// <summary>
/// 针对Unity的单件模式(轻量级的)
/// </summary>
/// <typeparam name="T"></typeparam>
public class UnityNormalSingleton<T> : MonoBehaviour where T : MonoBehaviour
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
                    GameObject prefab = new GameObject(typeof(T).ToString());
                    _instance = prefab.AddComponent<T>();
                }
            }
            return _instance;
        }
    }
}
