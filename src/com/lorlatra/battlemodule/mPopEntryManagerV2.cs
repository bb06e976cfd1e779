/*
 * Keeps the floating-text entries, each stamped with an end time of Time.time plus showTime.
 * Expired entries are pruned only inside AddEntry, so between adds the list can still hold entries
 * whose endTime has passed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 头顶飘字：每条记下位置、朝向、种类和数值，显示一秒。
    /// </summary>
    public class mPopEntryManagerV2
    {
        static mPopEntryManagerV2 _instance;
        public static mPopEntryManagerV2 Instance
        {
            get
            {
                if (_instance == null) _instance = new mPopEntryManagerV2();
                return _instance;
            }
        }

        public class Entry
        {
            public Vector3 position;
            public bool isFacingRight;
            public PopEntryType type;
            public int value;
            public float endTime;
        }

        public List<Entry> entries = new List<Entry>();
        public float showTime = 1f;

        public void AddEntry(Vector3 position, bool isFacingRight, PopEntryType type, int value = 0)
        {
            // Prunes before adding: at Time.time 5, an entry ending at 5 is removed and one ending
            // at 5.2 stays.
            entries.RemoveAll(t => t.endTime <= Time.time);
            entries.Add(new Entry() { position = position, isFacingRight = isFacingRight, type = type, value = value, endTime = Time.time + showTime });
        }
    }
}
