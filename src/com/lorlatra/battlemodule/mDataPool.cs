/*
 * Singleton holding the battle-wide HP totals. SwitchState records curState, and on entering fight
 * it sums each side's zdxl over every unit of every army as the full HP, then calls RefreshHp
 * once. RefreshHp does nothing outside fight; otherwise it sums each army's curHp per side and
 * calls that side's callback with (current, full) only when the side's total has changed.
 */
using System;
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗中的统计数据。进入 fight 后每帧按两边活着的单位刷新总血量，血量变了就通知血条。
    /// </summary>
    public class mDataPool
    {
        static mDataPool _instance;
        public static mDataPool Instance
        {
            get
            {
                if (_instance == null) _instance = new mDataPool();
                return _instance;
            }
        }

        /// <summary>
        /// Index 0 of the sides list feeds the left fields and index 1 feeds the right fields,
        /// matching SideType's values.
        /// </summary>
        public class BattleBothHpModel
        {
            public float leftAllHp;
            public float leftCurHp;
            public float rightAllHp;
            public float rightCurHp;
            public Action<float, float> frenshLeftSignal;
            public Action<float, float> frenshRightSignal;
        }

        public CurDataPoolState curState = CurDataPoolState.none;
        public BattleBothHpModel battleBothHpModel = new BattleBothHpModel();

        /// <summary>
        /// 进入 fight 时记下两边的满血量。
        /// </summary>
        public void SwitchState(CurDataPoolState state)
        {
            curState = state;
            if (state == CurDataPoolState.fight && ArmyManager.Current != null)
            {
                // Full HP is captured only here, so an army spawned after the switch counts toward
                // current HP but not toward the total.
                battleBothHpModel.leftAllHp = AllHp(ArmyManager.Current.sides[0]);
                battleBothHpModel.rightAllHp = AllHp(ArmyManager.Current.sides[1]);
                RefreshHp(ArmyManager.Current.sides);
            }
        }

        /// <summary>
        /// Full HP comes from each unit's zdxl, while current HP comes from each army's curHp.
        /// </summary>
        static float AllHp(SideControl side)
        {
            float hp = 0;
            foreach (ArmyControlV2 army in side.allArmyList)
                foreach (NormalControl unit in army.nomalControlList)
                    hp += unit.fightData.zdxl;
            return hp;
        }

        static float CurHp(SideControl side)
        {
            float hp = 0;
            foreach (ArmyControlV2 army in side.allArmyList)
                hp += army.curHp;
            return hp;
        }

        public void RefreshHp(List<SideControl> sides)
        {
            if (curState != CurDataPoolState.fight) return;
            float left = CurHp(sides[0]);
            float right = CurHp(sides[1]);
            // leftCurHp starts at 0, so the first refresh fires whenever the left total is
            // nonzero; exact float inequality means any change, however small, raises the
            // callback.
            if (left != battleBothHpModel.leftCurHp)
            {
                battleBothHpModel.leftCurHp = left;
                if (battleBothHpModel.frenshLeftSignal != null) battleBothHpModel.frenshLeftSignal(left, battleBothHpModel.leftAllHp);
            }
            if (right != battleBothHpModel.rightCurHp)
            {
                battleBothHpModel.rightCurHp = right;
                if (battleBothHpModel.frenshRightSignal != null) battleBothHpModel.frenshRightSignal(right, battleBothHpModel.rightAllHp);
            }
        }
    }
}
