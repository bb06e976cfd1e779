/*
 * Shows an activity's date range and its description from activity row 12, then asks the server
 * for the activity's state.
 */
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 7日累计
/// </summary>
public class ActQiRiGiftPanel : MonoBehaviour
{
    public UILabel labStartTime;

    public UIScrollView scrView;
    public GameObject QiRiAndUpLevelItem;
    public UIGrid grid;

    public UILabel desc;


    /// <summary>
    /// Private and called only at the end of SetStartTime, so the state request goes out after the
    /// labels are filled.
    /// </summary>
    private void SetAwake()
    {
        GGameMsgProcess.GetInstance().SendActQiRiGiftStateMessage();
    }

    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime t = new MyDateTime(startTime);
        MyDateTime t2 = new MyDateTime(endAt);
        // The range prints as Year.Month.Day-Year.Month.Day without zero padding and is wrapped in
        // NGUI colour markup.
        string startText = "[00ff2a]" + t.time.Year + "." + t.time.Month + "." + t.time.Day + "-" + t2.time.Year + "." + t2.time.Month + "." + t2.time.Day + "[-]";
        labStartTime.text = startText;

        StaticActivityVo staticActivityVo = StaticDataPool.staticActivityPool.GetStaticDataVo(12);
        desc.text = staticActivityVo.desc;
        SetAwake();
    }

}
