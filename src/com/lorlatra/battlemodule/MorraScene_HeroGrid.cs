/*
 * Hero list icon that checks the hero's battle state in DataPool before allowing a drag. Heroes
 * already in a PVP, guild or morra battle show a tip on press and are refused. An accepted press
 * makes sure a pooled drag model exists for this dbId. A mostly vertical drag then pops that
 * model, hands the NGUI touch to it and starts its drag, so OnPress must have run before
 * OnDragStart.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
namespace com.lorlatra.battlemodule
{/*
 * 挂载在英雄头像上 做拖拽
 */
    public class MorraScene_HeroGrid : MonoBehaviour
    {
        private bool hasPush = false;
        public long dbId;
        public PkData pkData;
        void OnPress(bool isPressed)
        {

            if (isPressed)
            {
                
                CacheSoul soul = Singleton<DataPool>.Instance.herosDic[dbId];
                if (soul.battleState == HeroBattleState.emBattleState_PVP)
                {
                    GameTools.CreateTip(2165);
                    return;
                }
                else if (soul.battleState == HeroBattleState.emBattleState_GUILD)
                {
                    GameTools.CreateTip(2166);
                    return;
                }
                else if (soul.battleState == HeroBattleState.emBattleState_MORRA)
                {
                    GameTools.CreateTip(3206);
                    return;
                }
            }
            // Runs on release as well as on press. Any state other than NONE stops here, including
            // states that get no tip.
            CacheSoul soul1 = Singleton<DataPool>.Instance.herosDic[dbId];
            if (soul1.battleState != HeroBattleState.emBattleState_NONE)
                return;

            // hasPush is only ever set to true, so the spawn check runs once per icon instance.
            if (!hasPush)
            {
                hasPush = true;
                MorraScene_DragHeroGrid temp = Singleton<MorradragHeroPool>.Instance.HasHeroModel(dbId);
                if (temp == null)
                {
                    Singleton<MorradragHeroPool>.Instance.SpawnDragHeroModel(pkData);
                    Singleton<MorradragHeroPool>.Instance.PushDragHeroModel(dbId);
                }
            }
        }
        //拖拽开始前的一些准备 实际拖拽隔1-2帧
        void OnDragStart()
        {

            CacheSoul soul = Singleton<DataPool>.Instance.herosDic[dbId];
            if (soul.battleState != HeroBattleState.emBattleState_NONE)
                return;

            // Horizontal-dominant drags return: a totalDelta of (30, 10) returns, while (5, 20)
            // goes on to drag the model.
            Vector2 delta=UICamera.currentTouch.totalDelta;
            if (Mathf.Abs(delta.x)>Mathf.Abs(delta.y))
                return;

            MorraScene_DragHeroGrid temp = Singleton<MorradragHeroPool>.Instance.PopDragHeroModel(dbId);
            
            temp.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
           
            // Points the current touch at the model so later NGUI drag events, including OnDrag
            // and OnDragEnd, reach it instead of this icon.
            UICamera.currentTouch.dragged = temp.gameObject;

           
            temp.Start();
            temp.OnDragDropStart();
        }
    }
}
