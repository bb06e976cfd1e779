/*
 * Spawn reuses a stacked instance of one prefab or instantiates a new one, then records it in
 * active. Unspawn hides an active instance and stacks it for reuse.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一种预设的对象池：Spawn 优先取回收的实例，Unspawn 隐藏回收。active 是正在用的实例。
/// </summary>
public class PoolMgr
{
    private GameObject prefab;
    public List<GameObject> active = new List<GameObject>();
    private Stack<GameObject> inactive = new Stack<GameObject>();

    public PoolMgr(GameObject prefab)
    {
        this.prefab = prefab;
    }

    public GameObject Spawn(Vector3 position, Quaternion rotation)
    {
        GameObject go = null;
        while (go == null && inactive.Count > 0)
            go = inactive.Pop();
        if (go == null)
            go = Object.Instantiate(prefab);
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.SetActive(true);
        active.Add(go);
        return go;
    }

    public void Unspawn(GameObject go)
    {
        // Instances not in active, including ones already returned, are ignored, so the stack
        // never holds one twice.
        if (!active.Remove(go))
            return;
        go.SetActive(false);
        inactive.Push(go);
    }
}
