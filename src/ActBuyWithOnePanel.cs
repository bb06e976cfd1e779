/*
 * Builds the buy-with-one activity list. Awake instantiates one ActBuyWithOneItemPanel under the
 * grid for each entry in the static pool and hands it its data, and SetStartTime fills the period
 * label and the activity description.
 */
using UnityEngine;
using System.Collections.Generic;
using Core;

public class ActBuyWithOnePanel : MonoBehaviour
{
    public UILabel labStartTime;

    public UIScrollView scrView;
    public GameObject pBuyWithOneItemPanel;
    public UIGrid grid;
    public UILabel desc;




    private int nItemNum = 0;
    List<ActBuyWithOneItemPanel> listItems = new List<ActBuyWithOneItemPanel>();


    void Awake()
    {
        SendActBuyMessage();
        nItemNum = StaticDataPool.staticActBuyWithOnePool._datapool.Count;

        // Looks entries up by ids 1 through Count, so the pool's ids must run contiguously from 1.
        for (int i = 1; i <= nItemNum; i++)
        {
            var objItem = NGUITools.AddChild(grid.gameObject, pBuyWithOneItemPanel);
            ActBuyWithOneItemPanel itemPanel = objItem.GetComponent<ActBuyWithOneItemPanel>();
            itemPanel.SetActDataVo(StaticDataPool.staticActBuyWithOnePool.GetStaticDataVo(i));

            listItems.Add(itemPanel);
        }
    }

    void SendActBuyMessage()
    {

    }

    void OnDisable()
    {
    }

    void OnEnable()
    {
    }
    public void SetStartTime(int startTime, int endAt)
    {
        var MstartTime = new MyDateTime(startTime);
        var endtime = new MyDateTime(endAt);
        // Month and day are not zero-padded, and the [00ff2a] and [-] pair is NGUI color markup
        // around the whole range.
        string stime = "[00ff2a]"+ MstartTime.time.Year + "."  + MstartTime.time.Month + "." + MstartTime.time.Day +  "-" + endtime.time.Year +
            "." + endtime.time.Month + "." + endtime.time.Day +"[-]";
        labStartTime.text = stime;

        // The description comes from the activity entry with id 7.
        StaticActivityVo obj = StaticDataPool.staticActivityPool.GetStaticDataVo(7);
        desc.text = obj.desc;
    }

}
