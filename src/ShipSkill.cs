/*
 * Links a server skill record and level to its config row, searched by skillId on each read.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ShipSkill
{
    public long shipSkillDbId;
    public int shipSkillId;
    public int skillLv;

    public CfgShipskillVo skillVo
    {
        get
        {
            return StaticDataPool.configShipSkillPool._datapool.Find((t) => t.skillId == shipSkillId);
        }
    }
}
