/*
 * Per-hero attack animation table kept as a ScriptableObject. Instatnce loads it through
 * HotResources on first access and caches it in a static field. While the load returns null, each
 * later access tries again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 机娘的普攻/技能动作表(美术配置的资源 battle/Config/StaticSkillAniationInfoDataPool)，第一次用时加载。
    /// </summary>
    public class StaticSkillAniationInfoDataPool : ScriptableObject
    {
        public List<StaticSkillAniationInfoVo> skillAnimationInfos = new List<StaticSkillAniationInfoVo>();

        static StaticSkillAniationInfoDataPool _instance;
        public static StaticSkillAniationInfoDataPool Instatnce
        {
            get
            {
                if (_instance == null) _instance = HotResources.Load<StaticSkillAniationInfoDataPool>("battle/Config/StaticSkillAniationInfoDataPool");
                return _instance;
            }
        }
    }
}
