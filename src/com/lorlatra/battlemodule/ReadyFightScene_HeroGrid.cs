/*
 * Handles press and drag on one hero entry in the list, turning them into actions on the pooled
 * ReadyFightScene_DragHeroGrid model for the same dbId. Both paths first make sure the drag pool
 * holds a model for this dbId, then pop it, mark it fromUI and make it the touch's dragged object.
 * A release becomes OnPressFinish, and an accepted drag becomes Start followed by OnDragDropStart.
 * The shared readyFightModel.isClickOrDragHero flag links the two: drag start clears it, a drag
 * end sets it again 0.3 seconds later, and a release does nothing while it is false.
 */
namespace com.lorlatra.battlemodule
{
    using UnityEngine;

    public class ReadyFightScene_HeroGrid : MonoBehaviour
    {

        public long dbId;
        /// <summary>
        /// Set once the pool has been given a model for this dbId, so later presses and drags skip
        /// HasHeroModel and spawning.
        /// </summary>
        private bool hasPush = false;

        
        public ReadyFightModel.HeroInfo heroInfo;

        public ReadyFightModel readyFightModel
        {
            get { return DataPool.shareFightData.readyFightModel; }
        }

        #region 拖 相关
        void OnPress(bool isPressed)
        {
            // With battleType 4, a hero that joined the tower and died there ignores presses.
            bool isTower = readyFightModel.battleType == 4;
            if (isTower)
            {
                //如果已经选上且处于闯塔状态
                if (TowerModel.Instance.isJoinTower(heroInfo.dbId) && TowerModel.Instance.isJoinTower_ThenDead(heroInfo.dbId))
                {
                    //提示已经阵亡
                    return;

                }
            }



            if (isPressed)
            {
                // On press down, tip 2165 or 2166 is shown for battleState 2 or 3 when battleType
                // is not 1; this does not stop the later release.
                if (!(DataPool.shareFightData.readyFightModel.battleType == 1))
                {
                    if (heroInfo.soul.battleState == 2)
                    {
                        GameTools.CreateTip(2165);
                    }
                    else if (heroInfo.soul.battleState == 3)
                    {
                        GameTools.CreateTip(2166);
                    }
                    else
                    {

                    }
                }
            }
            else
            {
                //滚动后取消尝试拖拽
                if (!DataPool.shareFightData.readyFightModel.isClickOrDragHero)
                    return;

                //在这里进行dragPool中的push
                if (!hasPush)
                {
                    hasPush = true;
                    ReadyFightScene_DragHeroGrid dragModel = UnityNormalSingleton<dragHeroPool>.Instance.HasHeroModel(dbId);
                    if (dragModel == null)
                    {
                        ReadyFightScene_DragHeroGrid temp = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, false, dbId);
                        UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(temp);
                    }
                  
                  
                }
                //为状态指定为DragHeroPool的模型池
                ReadyFightScene_DragHeroGrid temModel = UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);
                // OnPressFinish then places the hero by the tap rules for a UI source.
                temModel.modelSource = ReadyFightScene_DragHeroGrid.ModelSource.fromUI;

                UICamera.currentTouch.dragged = temModel.gameObject;
                temModel.OnPressFinish();
            }
        }

        void OnRelease()
        {
            
        }
        #endregion

        #region Post My Model Shader because drag


        void OnDragStart()
        {
            DataPool.shareFightData.readyFightModel.isClickOrDragHero = false;


            UnityEngine.Vector2 totalPos = UICamera.currentTouch.totalDelta;
            // Dy and Dx keep the total drag offset at start. A start counts as a scroll when the
            // vertical offset exceeds four times the horizontal: (3, 20) is a scroll since 20 >
            // 12, while (10, 20) is a drag since 20 is not above 40. Either way, isClickOrDragHero
            // is already false.
            Dy = totalPos.y;
            Dx = totalPos.x;
            //按下后略微的滚动算作滚动
            if (Mathf.Abs(totalPos.y) > 4 * Mathf.Abs(totalPos.x))
                return;
            //在这里进行dragPool中的push
            if (!hasPush)
            {
                hasPush = true;
                ReadyFightScene_DragHeroGrid dragModel = UnityNormalSingleton<dragHeroPool>.Instance.HasHeroModel(dbId);
                if (dragModel == null)
                {
                    ReadyFightScene_DragHeroGrid temp = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, false, dbId);
                    UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(temp);
                }
            }

            bool isTower = readyFightModel.battleType == 4;
            if (isTower)
            {
                //如果已经选上且处于闯塔状态
                if (TowerModel.Instance.isJoinTower(heroInfo.dbId) && TowerModel.Instance.isJoinTower_ThenDead(heroInfo.dbId))
                {
                    //提示已经阵亡
                    return;
                    
                }
            }








             
            if (!(DataPool.shareFightData.readyFightModel.battleType == 1))
            {
                if (heroInfo.soul.battleState == 2)
                {
                    GameTools.CreateTip(2165);
                    // Unlike the press path, a drag of a hero in battleState 2 or 3 stops after
                    // the tip.
                    return;
                }
                else if (heroInfo.soul.battleState == 3)
                {
                    GameTools.CreateTip(2166);
                    return;
                }
            }


            //为状态指定为DragHeroPool的模型池
            ReadyFightScene_DragHeroGrid temModel = UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);
            temModel.modelSource = ReadyFightScene_DragHeroGrid.ModelSource.fromUI;

            UICamera.currentTouch.dragged = temModel.gameObject;
            // Start is called directly so the reused model resets its timer, parked position,
            // collider and markers before the drag begins.
            temModel.Start();
            temModel.OnDragDropStart();
        }

        void OnDragEnd()
        {
            Invoke("SetIsClickOrDrag", 0.3f);
        }

        public void SetIsClickOrDrag()
        {
            DataPool.shareFightData.readyFightModel.isClickOrDragHero = true;
        }

        #endregion

        public float Dy;
        public float Dx;

    }
}
