/*
 * A serializable cell of a battle formation grid that stores its side, row, column, ground object
 * and placed hero; getEnemyLocked uses these to choose a target among the right-side units.
 */
using System;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    //用属性设置一个单元格，就可以不需要关联battlesceneservice了
    [System.Serializable]
    public class MatrixUnit
    {
        public bool isLock = false;
        public bool isLeft;
        public int row;
        public int coloum;
        public GameObject ground;
        public ReadyFightScene_DragHeroGrid heroModel;
        public GameObject heroAnimGO;

        /// <summary>
        /// Works only for a cell holding a hero with dbId above zero. It scores every occupied
        /// right-matrix cell as a same-row bonus plus ReRandomThreat for the two types, and the
        /// highest score wins. A tie goes to the smaller squared ground distance; on equal distance
        /// the earlier unit stays. Example: score 5 at distance 4, then score 5 at distance 1,
        /// picks the second. Returns null if nothing qualifies.
        /// </summary>
        public ReadyFightScene_DragHeroGrid getEnemyLocked()
        {
            ReadyFightScene_DragHeroGrid target = null;
            if (this.heroModel != null && this.heroModel.dbId > 0)
            {
                int maxValue = Int32.MinValue;
                float minDistance = Single.MaxValue;
                if (LevelReady_MatrixMgr.Instance.rightMatrix == null)
                    return null;
                foreach (var rightarr in LevelReady_MatrixMgr.Instance.rightMatrix)
                {
                    foreach (var unit in rightarr)
                    {
                        if (unit.heroModel != null)
                        {
                            //优先 同排
                            int tmpValue = this.row == unit.row ? CeHua_FightConfig.addThreat_CauseSameRow : 0;
                            //不同型威胁值
                            var heroType = (BingZhongType) this.heroModel.heroInfo.type;
                            var targetType = (BingZhongType) unit.heroModel.heroInfo.type;
                            tmpValue += StaticInitThreatDataPool.Instatnce.ReRandomThreat(heroType, targetType);
                            if (tmpValue > maxValue)
                            {
                                maxValue = tmpValue;
                                minDistance = (ground.transform.position -
                                               unit.ground.transform.position).sqrMagnitude;
                                target = unit.heroModel;
                            }
                            else if (tmpValue == maxValue)
                            {
                                float tmpDis =
                                    (ground.transform.position - unit.ground.transform.position).sqrMagnitude;
                                if (minDistance > tmpDis)
                                {
                                    minDistance = tmpDis;
                                    target = unit.heroModel;
                                }
                            }
                        }
                    }
                }
            }
            return target;
        }
    }
}
