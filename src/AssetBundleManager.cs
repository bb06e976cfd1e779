/*
 * Keeps one shared instance that maps asset bundle names to loaded bundles. Clears empties that
 * map.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 已加载的 AssetBundle(按名字)；切场景时 Clears 全部卸载。
/// </summary>
public class AssetBundleManager
{
    private static AssetBundleManager _instance;
    /// <summary>
    /// The instance is created on first read, and every later caller shares it and its map.
    /// </summary>
    public static AssetBundleManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new AssetBundleManager();
            return _instance;
        }
    }

    private Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

    public void Clears()
    {
        bundles.Clear();
    }
}
