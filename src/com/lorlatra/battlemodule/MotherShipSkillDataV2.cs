using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 母舰技能：放一次花 moralUse 点士气；isArenaSelect 的技能要在地图上选一块 arenaArgs[0] x arenaArgs[1] 的范围。
    /// 没解锁的技能栏 isLocked。
    /// </summary>
    public class MotherShipSkillDataV2 : SkillDataV2
    {
        public int moralUse;
        public bool isLocked;
        public bool isArenaSelect;
        public List<int> arenaArgs = new List<int>();

        public MotherShipSkillDataV2()
        {
        }

        public MotherShipSkillDataV2(int skillId, float cd) : base(skillId, cd)
        {
        }
    }
}
