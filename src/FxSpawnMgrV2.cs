/*
 * Spawns UI effect prefabs under a given parent and destroys each one once its countdown ends or
 * it is marked dead. Update walks the list every frame and cancels expired entries.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 放界面特效：挂到 parent 下，按 effectTime 秒计时，到时间销毁。
/// </summary>
public class FxSpawnMgrV2 : UnitySingleton<FxSpawnMgrV2>
{
    /// <summary>
    /// This is copied into each effect when it is created, so a change here only affects later
    /// effects.
    /// </summary>
    public float effectTime = 1f;
    List<IEffect> effects = new List<IEffect>();

    public IEffect CreateUIFx(BattleResourcePath.FxTmp.UIId id, Transform parent)
    {
        GameObject prefab = HotResources.Load<GameObject>(BattleResourcePath.FxTmp.uiFxPrePath + "/" + id);
        IEffect effect = new IEffect();
        // A missing prefab still yields an empty object named after the id, so callers always get
        // a transform.
        effect.fx = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject(id.ToString());
        effect.fx.transform.SetParent(parent, false);
        effect.lifeTime = effectTime;
        effects.Add(effect);
        return effect;
    }

    void Update()
    {
        // The loop runs backward so RemoveAt does not skip the next entry.
        for (int i = effects.Count - 1; i >= 0; i--)
        {
            IEffect effect = effects[i];
            effect.lifeTime -= Time.deltaTime;
            if (effect.lifeTime <= 0 || effect.isDead)
            {
                // The entry is removed before Cancel, so a destroySignal handler no longer finds
                // it in the list.
                effects.RemoveAt(i);
                effect.Cancel();
            }
        }
    }
}
