using System;
using UnityEngine;

/// <summary>
/// Resource loading of the hot-update scheme. No update is ever downloaded here, so every asset
/// comes from the built-in Resources folder.
/// </summary>
public static class HotResources
{
    public static T Load<T>(string _path) where T : UnityEngine.Object
    {
        return Resources.Load<T>(_path);
    }

    public static UnityEngine.Object Load(string _path)
    {
        return Resources.Load(_path);
    }

    public static UnityEngine.Object Load(string _path, Type type)
    {
        return Resources.Load(_path, type);
    }
}
