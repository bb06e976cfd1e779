/*
 * Keeps one shared list of timed effects; Update counts down each entry and drops it when its time
 * runs out or its owner is gone or dead.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 单位身上的增益效果(cfg_buff 的 id)：按战斗时间计时，到时间就拿掉。
    /// </summary>
    public class BuffMgr
    {
        static BuffMgr _instance;
        public static BuffMgr Instance
        {
            get
            {
                if (_instance == null) _instance = new BuffMgr();
                return _instance;
            }
        }

        public class BuffData
        {
            public HeroControl owner;
            public int buffId;
            public float leftTime;
        }

        public List<BuffData> buffs = new List<BuffData>();

        public void Init()
        {
            buffs.Clear();
        }

        public void Update()
        {
            if (CurLevelManager.current != null && CurLevelManager.current.isStop) return;
            // Walking backwards lets RemoveAt run without skipping the next entry.
            for (int i = buffs.Count - 1; i >= 0; i--)
            {
                buffs[i].leftTime -= Time.deltaTime;
                // A destroyed owner compares equal to null in Unity, so its effects are dropped
                // too.
                if (buffs[i].leftTime <= 0 || buffs[i].owner == null || buffs[i].owner.isDead)
                    buffs.RemoveAt(i);
            }
        }

        public void Release()
        {
            buffs.Clear();
        }
    }
}
