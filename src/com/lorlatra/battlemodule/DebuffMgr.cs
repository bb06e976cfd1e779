/*
 * Reuses the timed-effect list with its own instance, so DebuffMgr.Instance and BuffMgr.Instance
 * hold separate lists.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 单位身上的减益效果(cfg_buff 的 id)：和增益一样按战斗时间计时，到时间就拿掉。
    /// </summary>
    public class DebuffMgr : BuffMgr
    {
        static DebuffMgr _instance;
        public static new DebuffMgr Instance
        {
            get
            {
                if (_instance == null) _instance = new DebuffMgr();
                return _instance;
            }
        }
    }
}
