/*
 * Base for leaderboard tabs that each fix one RankType. Enabling a tab sends a top-N request with
 * that type as a string. The reply arrives on event 2160 and is split in two: the first entry
 * becomes the player's own bar in view[0], and the rest are spawned as RankBar items into grid[0].
 * It also drives the refresh-time label owned by the parent RankPanel.
 */
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;

public abstract class BaseRankPanel : PanelUnit
{
    public  abstract RankType type { get; }
 


    //初始化窗口
    public override void InitWidget()
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            UIEventListener.Get(basePanel.btns[i]).onClick += BtnClick;
        }
   
    }

    public override void OnEnable()
    {
        // Every enable sends a new request, so the list is rebuilt each time the tab is shown.
        GetPanelInfo((int)type);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(2160, OnRank);
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2160, OnRank);
    }

    public void GetPanelInfo(int type)
    {

        GetTopnPacket packet = new GetTopnPacket();
        packet.data.type = type.ToString();
        GameMain.Instance.Send(packet);


    }

    //按钮事件相应
    void BtnClick( object obj)
    {

    }


    void OnRank(object obj)
    {
        // The first unit is treated as the player's own row. Removing it before building the list
        // keeps it out of the scrolling items.
        GetTopnResponse response = (GetTopnResponse)UnitySingleton<NetworkManager>.Instance.Parse<GetTopnResponse>(obj);
        TopnUnit self = response.unit[0];
        response.unit.RemoveAt(0);
        basePanel.view[0].GetComponent<RankBar>().InitModel(new object[] { true, new rankVo() { type = this.type, unit = self } });
        List<TopnUnit> list = response.unit;
        ArrayList items = new ArrayList();
        for (int i = 0; i < list.Count; i++)
        {
            // Each item is an object[] of { isShowSelf false, row data }, the shape
            // RankBar.InitModel casts back.
            items.Add(new object[] { false, new rankVo() { type = this.type, unit = list[i] } });
        }
        string prePath = UI.DragItem.prePath + "/" + UI.DragItem.rankItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], items, prePath, 1, null, null, true));
        // The real-time arena tab has no scheduled refresh, so its label is hidden.
        if (type == RankType.Arena_RealTime)
        {
            RankPanel Panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
            Panel.refreshTime.gameObject.SetActive(false);
        }
        else
        {
            if (response.next_refresh_time > 0)
            {
                // next_refresh_time is read as seconds since the Unix epoch. ToLocalTime treats
                // the unspecified-kind epoch as UTC, so 3600 becomes 01:00 UTC, shown in the
                // player's local zone as HH:mm.
                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                startTime = startTime.ToLocalTime();
                DateTime nextRefreshTime = startTime.AddSeconds(response.next_refresh_time);

                RankPanel Panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
                Panel.refreshTime.text = GameTools.GetErrCodeText(8126, nextRefreshTime.ToString("HH:mm"));
                Panel.refreshTime.gameObject.SetActive(true);
            }
            else
            {
                RankPanel Panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
                Panel.refreshTime.gameObject.SetActive(false);
            }
        }

    }
}
