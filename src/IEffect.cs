/*
 * Holds one spawned effect and its countdown. Cancel runs at most once, because isDead is checked
 * first.
 */
using System;
using UnityEngine;

/// <summary>
/// 一个放出来的特效：lifeTime 秒后(或 Cancel 时)销毁，销毁时发 destroySignal。
/// </summary>
public class IEffect
{
    public GameObject fx;
    public float lifeTime;
    public bool isDead;
    public Action<IEffect> destroySignal;

    public void Cancel()
    {
        if (isDead) return;
        isDead = true;
        if (fx != null) UnityEngine.Object.Destroy(fx);
        if (destroySignal != null) destroySignal(this);
    }
}
