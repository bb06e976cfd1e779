/*
 * Attached to each hero icon in the selection grid; NGUI calls its press and drag handlers. A
 * press rejects heroes whose battleState is 1, 2 or 3 with a tip; otherwise, on the first press,
 * it spawns and pushes a pool model if none exists. A release pops that model, marks it fromGrid
 * and hands it to the current touch. A drag start does the same only for idle heroes and mostly
 * horizontal drags. A drag end sets GuildModel.isClickOrDragHero back to true after 0.3 seconds.
 */
using System;
using Core;
using DataModel;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class GuildResWar_HeroGrid : UnityEngine.MonoBehaviour
{
    #region 属性
    public long dbId;
    public PkData pkData;
    #endregion
    public BingZhongType type;
    /// <summary>
    /// Only ever set to true here, so the pool spawn on press is attempted at most once per icon.
    /// </summary>
    bool hasPush;
    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            if (Singleton<DataPool>.Instance.herosDic[dbId].battleState == 2)
            {
                GameTools.CreateTip(2165); // 守卫中
                return;
            }
            if (Singleton<DataPool>.Instance.herosDic[dbId].battleState == 3)
            {
                GameTools.CreateTip(2166); // 训练中
                return;
            }
            if (Singleton<DataPool>.Instance.herosDic[dbId].battleState == 1)     // 战斗中
            {
                GameTools.CreateTip(3206);
                return;
            }
            if (hasPush)
                return;
            hasPush = true;
            var model = Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(this.dbId);
            if (model == null)
            {
                // 在池里创建
                Singleton<GuildResWarDragHeroPool>.Instance.SpawnDragHeroModel(this.pkData);
                // 上阵列表更新数据（生成DragHeroGrid的时候需要更新_model）
                Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(this.dbId);
            }
        }
        else
        {
            if (Singleton<DataPool>.Instance.herosDic[dbId].battleState == 2)     // 守卫状态不让点
            {
                return;
            }
            if (Singleton<DataPool>.Instance.herosDic[dbId].battleState == 3)     // 训练状态不让点
            {
                return;
            }
            if (Singleton<DataPool>.Instance.herosDic[dbId].battleState == 1)     // 战斗中
            {
                return;
            }
            // A release pops the model that the press made sure is in the pool, and it becomes the
            // touch's dragged object.
            var model = Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(dbId);
            model.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
            UICamera.currentTouch.dragged = model.gameObject;
            model.OnPressFinish();
        }
    }

    void OnDragStart()
    {
        if (Singleton<DataPool>.Instance.herosDic[dbId].battleState != 0)
        {
            return;
        }
        Singleton<GuildModel>.Instance.isClickOrDragHero = false;
        var totalDelta = UICamera.currentTouch.totalDelta;
        // Mostly vertical drags are ignored: a delta of (3, 10) returns, while (10, 3) starts
        // dragging the hero.
        if (Math.Abs(totalDelta.y) > Math.Abs(totalDelta.x))
            return;
        var model = Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(this.dbId);
        model.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
        UICamera.currentTouch.dragged = model.gameObject;
        model.Start();
        model.OnDragDropStart();
    }

    void OnDragEnd()
    {
        // Invoke finds the method by its name string, so renaming SetIsClickOrDrag breaks the
        // 0.3-second reset.
        this.Invoke("SetIsClickOrDrag", 0.3f);
    }
    public void SetIsClickOrDrag()
    {
        Singleton<GuildModel>.Instance.isClickOrDragHero = true;
    }
}
