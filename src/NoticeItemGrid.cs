/*
 * A notice list row. InitModel takes the noticeInfo from the first slot of an object array, clears
 * the selection mark and shows the title. Clicks are passed on to onClickEvent with this row.
 */
using System;
using UnityEngine;

public class NoticeItemGrid : DragItemPanel
{
    public UILabel title;
    public GameObject selectSpr;
    [SerializeField]
    public noticeInfo notice_data;
    public Action<NoticeItemGrid> onClickEvent;

    public override void InitModel(object curargs)
    {
        object[] param = curargs as object[];
        notice_data = (noticeInfo)param[0];
        selectSpr.SetActive(false);
        title.text = notice_data.title;
    }
    public void onClick()
    {
        // onClickEvent must be assigned before a click arrives.
        onClickEvent(this);
    }
}
