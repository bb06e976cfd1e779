/*
 * Shows the level activity's date range and its description from activity row 13, then requests
 * the level reward data.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
public class ActUpLevelPanel : MonoBehaviour
{
    public UILabel labStartTime;

    public UIScrollView scrView;
    public GameObject QiRiAndUpLevelItem;
    public UIGrid grid;

    public UILabel desc;

    private void SetAwake()
    {
        //这个界面 比七日累计 多了等级限制  所以要请求等级限制 界面
        //打开时 为了显示活动内容
        GGameMsgProcess.GetInstance().SendActLevelRewardMessage();
    }

    /// <summary>
    /// Formats the range as Year.Month.Day-Year.Month.Day in NGUI colour markup and sets the
    /// description before SetAwake sends the request.
    /// </summary>
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime t = new MyDateTime(startTime);
        MyDateTime t2 = new MyDateTime(endAt);
        string startText = "[00ff2a]" + t.time.Year + "." + t.time.Month + "." + t.time.Day + "-" + t2.time.Year + "." + t2.time.Month + "." + t2.time.Day + "[-]";
        labStartTime.text = startText;

        StaticActivityVo staticActivityVo = StaticDataPool.staticActivityPool.GetStaticDataVo(13);
        desc.text = staticActivityVo.desc;
        SetAwake();
    }
}
