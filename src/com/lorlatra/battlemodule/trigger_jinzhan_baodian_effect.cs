/*
 * Unity asset listing hit-spark entries; BaoDian is serializable so the inspector can edit each
 * entry in baodians.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 近战普攻打中时的爆点特效配置：每个爆点延迟 delay 秒、转 angle 度放特效 fxName。
    /// </summary>
    public class trigger_jinzhan_baodian_effect : ScriptableObject
    {
        [System.Serializable]
        public class BaoDian
        {
            public string fxName;
            public float delay;
            public float angle;
        }

        public List<BaoDian> baodians = new List<BaoDian>();
    }
}
