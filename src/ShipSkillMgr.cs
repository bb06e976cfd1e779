/*
 * Keeps the ship skills in a list and looks them up by a linear search on database id or skill id,
 * returning the first match or null.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 母舰技能管理器
/// </summary>
public class ShipSkillMgr : Singleton<ShipSkillMgr>
{
    public List<ShipSkill> skills = null;
    public ShipSkillMgr()
    {
        Init();
    }

    public void Init()
    {
        skills = new List<ShipSkill>();
    }

    public ShipSkill GetByDBID(long dbId)
    {
        return skills.Find(t => t.shipSkillDbId == dbId);
    }

    public ShipSkill GetBySkillID(int skillId)
    {
        return skills.Find(t => t.shipSkillId == skillId);
    }


    public void Remove(long dbId)
    {
        // Find gives null for an unknown id, and List.Remove(null) then leaves the list unchanged.
        ShipSkill skill = skills.Find(t => t.shipSkillDbId == dbId);
        skills.Remove(skill);
    }
}
