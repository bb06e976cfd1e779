/*
 * Singleton list of cooling skills, driven by one Update call per frame. AddCD ignores a skill
 * already in the list. Update subtracts Time.deltaTime from each skill and skips the whole frame
 * while the current level is stopped.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 技能冷却：放出的技能在这里按战斗时间(暂停时不走)计冷却，冷却完就拿掉。
    /// </summary>
    public class SkillManager
    {
        static SkillManager _instance;
        public static SkillManager Instance
        {
            get
            {
                if (_instance == null) _instance = new SkillManager();
                return _instance;
            }
        }

        List<SkillDataV2> cdSkills = new List<SkillDataV2>();

        public void Init()
        {
            cdSkills.Clear();
        }

        public void AddCD(SkillDataV2 skill)
        {
            if (!cdSkills.Contains(skill))
                cdSkills.Add(skill);
        }

        public void Update()
        {
            if (CurLevelManager.current != null && CurLevelManager.current.isStop) return;
            // Walks backwards so that RemoveAt on a finished skill does not shift the skills still
            // to be visited.
            for (int i = cdSkills.Count - 1; i >= 0; i--)
            {
                if (cdSkills[i].UpdateCD(Time.deltaTime))
                    cdSkills.RemoveAt(i);
            }
        }

        public void Release()
        {
            cdSkills.Clear();
        }
    }
}
