/*
 * Bullet table asset. Instatnce loads it through HotResources on first access and caches it in a
 * static field; while the load returns null, each later access tries again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 子弹表(美术配置的资源 battle/Config/StaticBulletDataPool)，第一次用时加载。
    /// </summary>
    public class StaticBulletDataPool : ScriptableObject
    {
        public List<StaticBulletVo> bullets = new List<StaticBulletVo>();

        static StaticBulletDataPool _instance;
        public static StaticBulletDataPool Instatnce
        {
            get
            {
                if (_instance == null) _instance = HotResources.Load<StaticBulletDataPool>("battle/Config/StaticBulletDataPool");
                return _instance;
            }
        }
    }
}
