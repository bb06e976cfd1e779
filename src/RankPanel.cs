/*
 * Hosts the leaderboard tabs. Each button shows its sub panel and lights its own first child, and
 * the refresh-time label found here is later written by BaseRankPanel.OnRank. The panel opens on
 * RankPanel_ZongZhanLi.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using Spine.Unity;
using DG.Tweening;
using com.torlebex.xxjn.proto;

public class RankPanel : GroupListPanel
{
    public UILabel refreshTime;

    public override void Init()
    {
        default_panelId = PANEL_ID.RankPanel_ZongZhanLi;
    }

    //初始化窗口
    public override void InitWidget()
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            UIEventListener.Get(basePanel.btns[i]).onClick += BtnClick;
        }
        // refreshTime must be found here before any tab's reply reaches OnRank, which reads it
        // through the scene's panel table.
        refreshTime = mRoot.transform.Find("fanhui/timebg/refreshTime").GetComponent<UILabel>();
        UpdateBtn("shishi");
    }
    //按钮事件相应
    void BtnClick(GameObject goObj)
    {
        // "fanghuiB" closes the panel and each other listed name shows its sub panel; any other
        // name only updates the highlights.
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "shishi":
                ShowSub(PANEL_ID.RankPanel_ZongZhanLi);
                break;
            case "meiri":
                ShowSub(PANEL_ID.RankPanel_JiNiangZongXingShu);
                break;
            case "jiniangzongshu":
                ShowSub(PANEL_ID.RankPanel_RealTimePanel);
                break;
            case "jiniangxingshu":
                ShowSub(PANEL_ID.RankPanel_MeiRiPanel);
                break;
            case "guildLevel":
                ShowSub(PANEL_ID.RankPanel_GuildLevel);
                break;
            case "guildCrystal":
                ShowSub(PANEL_ID.RankPanel_GuildCrystal);
                break;

        }
        UpdateBtn(goObj.name);
    }

    void UpdateBtn(string btnname)
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            // Destroyed or unassigned entries fail Unity's object bool check and are skipped; the
            // close button never gets a highlight.
            if (basePanel.btns[i])
            {
                if (basePanel.btns[i].name != "fanghuiB")
                    basePanel.btns[i].transform.GetChild(0).gameObject.SetActive(btnname == basePanel.btns[i].name);
            }

        }
    }


}
