/*
 * Holds the two sides of a normal battle and drives them. Armies are spawned into a side, either
 * all at once or one per frame. StartDriver then starts every army that has been spawned. Each
 * mUpdate call updates armies, mother ships and the shared HP data. When either side reports all
 * dead, driving stops, every unit is switched to the win state and the level is told the fight
 * ended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 普通战斗的两方部队：sides[0] 是左边(进攻方)，sides[1] 是右边(防守方)。
    /// 部队出场后 StartDriver 开打，之后关卡在 Fight 状态时每帧 mUpdate 驱动所有单位；一方全灭就结束战斗。
    /// </summary>
    public class ArmyManager : MonoBehaviour
    {
        static ArmyManager s_current;
        public static ArmyManager Current
        {
            get
            {
                // Falls back to a scene search when Awake has not run yet, for example when
                // another script's Awake asks first.
                if (s_current == null) s_current = FindObjectOfType<ArmyManager>();
                return s_current;
            }
        }

        /// <summary>
        /// Indexed by (int)SideType, so left must stay 0 and right 1 in both the enum and this
        /// list.
        /// </summary>
        public List<SideControl> sides = new List<SideControl>() { new SideControl(SideType.left), new SideControl(SideType.right) };
        public bool isDriving = false;

        /// <summary>
        /// 出场的母舰(左、右)。母舰不上场打，战斗中每帧回复士气。
        /// </summary>
        public List<MotherShipData> motherShips = new List<MotherShipData>();

        void Awake()
        {
            s_current = this;
        }

        /// <summary>
        /// 一帧出一支部队，全部出完再回调。
        /// </summary>
        public void SpawnArmyAsync(SideType side, ArmyData[] armyDatas, Action onFinish)
        {
            StartCoroutine(SpawnArmyCoroutine(side, armyDatas, onFinish));
        }

        /// <summary>
        /// Each spawn is followed by a one-frame yield, so onFinish runs one frame after the last
        /// army; with an empty array it runs at once, inside SpawnArmyAsync.
        /// </summary>
        IEnumerator SpawnArmyCoroutine(SideType side, ArmyData[] armyDatas, Action onFinish)
        {
            foreach (ArmyData armyData in armyDatas)
            {
                sides[(int)side].SpawnArmy(armyData);
                yield return null;
            }
            if (onFinish != null) onFinish();
        }

        public void SpawnArmys(SideType side, ArmyData[] armyDatas)
        {
            foreach (ArmyData armyData in armyDatas)
                sides[(int)side].SpawnArmy(armyData);
        }

        public void SpawnShip(MotherShipData[] ships)
        {
            motherShips.Clear();
            foreach (MotherShipData ship in ships)
                if (ship != null)
                    motherShips.Add(ship);
        }

        public void StartDriver()
        {
            isDriving = true;
            // Only armies already spawned are started here.
            foreach (SideControl side in sides)
                foreach (ArmyControlV2 army in side.allArmyList)
                    army.StartDriver();
        }

        /// <summary>
        /// 关卡暂停或不在 Fight 状态时不动。一方全灭时停下，活着的一方胜利，以 oneSideLose 结束战斗。
        /// </summary>
        public void mUpdate()
        {
            if (!isDriving) return;
            CurLevelManager level = CurLevelManager.current;
            if (level == null || level.isStop || level.curLevelState != CurLevelState.Fight) return;

            // Count is read on every pass, so an army added to a list during the loop is updated
            // in the same frame.
            foreach (SideControl side in sides)
                for (int i = 0; i < side.allArmyList.Count; i++)
                    side.allArmyList[i].mUpdate();

            foreach (MotherShipData ship in motherShips)
                ship.Update(Time.deltaTime);
            mDataPool.Instance.RefreshHp(sides);

            if (sides[0].isAllDead || sides[1].isAllDead)
            {
                // Cleared first so later calls return at the top and the end is signalled once.
                isDriving = false;
                foreach (SideControl side in sides)
                    foreach (ArmyControlV2 army in side.allArmyList)
                        foreach (NormalControl unit in army.nomalControlList)
                            unit.SwitchState(HeroState.win);
                level.SwitchState(CurLevelState.fightEnd, (int)CurLevelManager.ToEndSource.oneSideLose);
            }
        }
    }
}
