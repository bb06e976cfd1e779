/*
 * Shows the paged list of guilds a player can join, backed by the guild model in DataPool.
 * OnEnable resets the model's page to 0, clears its all-fetched flag and asks the server for page
 * currentPage + 1. initView turns the model's guildDic entry for the current page into list items,
 * and marks the list complete when that page is short. When a drag ends with a vertical constrain
 * offset of 1 or less, another page is requested unless the flag is set. Buttons open the create
 * panel, ask for a random set of guilds, or search by the first input's text.
 */
using UnityEngine;
using System.Collections;
using Core;
using com.torlebex.xxjn.proto;

public class GuildListPanel : BaseGuildPanel
{
    public int currentPage = 0;

    public override void InitWidget()
    {
        base.InitWidget();
        // Paging is driven from drag end, so new pages are requested only after the player
        // releases a drag.
        basePanel.scrollViews[0].onDragFinished += onSVDragFinished;
    }

    public override void OnEnable()
    {
        Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage = 0;
        Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild = false;
        getGuildList();
    }


    public void getGuildList()
    {
        // Once a short page has set isAlreadyGetAllGuild, no further request is sent; with
        // currentPage 0 the request is for page 1.
        if (!Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild)
        {
            GGameMsgProcess.GetInstance().SendMessageGetGuildList(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage + 1);
        }
    }

    public void initView()
    {
        int currentPage = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage;
        // The short page that sets the flag below is still spawned, because the flag is checked
        // here before the count test runs.
        if (!Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild)
        {
            string realTimeRankItemName = UI.DragItem.prePath + "/" + UI.DragItem.guildListItem;
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            foreach (SimpleUnionUnit vo in Singleton<DataPool>.Instance.mGuildManager.mGuildModel.guildDic[currentPage])
            {
                arrayList.Add(vo);
            }
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], arrayList, realTimeRankItemName, 1f, null, null, false));
        }
        CfgConstVo cvo = StaticDataPool.configConstPool.GetCfgConstVo(33);
        // Config constant 33 is compared with the page size: with a value of 10 and 7 guilds on
        // this page, 7 < 10 sets the flag.
        if (Singleton<DataPool>.Instance.mGuildManager.mGuildModel.guildDic[currentPage].Count < cvo.value)
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild = true;
    }

    public void updataItem(long guildId)
    {
        // Assumes every grid child carries a GuildListItem; the row whose id matches switches to
        // its already-applied state.
        foreach (Transform trans in basePanel.grid[0].transform)
        {
            if (trans.GetComponent<GuildListItem>().model.id == guildId)
            {
                trans.GetComponent<GuildListItem>().applyBtn.gameObject.SetActive(false);
                trans.GetComponent<GuildListItem>().alreadyApplyBtn.gameObject.SetActive(true);
                trans.GetComponent<GuildListItem>().showLab.gameObject.SetActive(false);
                trans.GetComponent<GuildListItem>().joinBtn.gameObject.SetActive(false);

            }
        }
    }

    public void onSVDragFinished()
    {
        basePanel.scrollViews[0].UpdateScrollbars(true);
        Vector3 offset = basePanel.scrollViews[0].panel.CalculateConstrainOffset(basePanel.scrollViews[0].bounds.min, basePanel.scrollViews[0].bounds.min);
        // Both arguments are bounds.min; a y offset of 1 or less triggers the next page request.
        if (offset.y <= 1)
        {
            getGuildList();
        }
        flushRank();
    }

    public void flushRank()
    {
        // Repositions now and also sets repositionNow, so UIGrid repositions again on its next
        // update.
        basePanel.grid[0].GetComponent<UIGrid>().Reposition();
        basePanel.grid[0].GetComponent<UIGrid>().repositionNow = true;
        NGUITools.SetDirty(basePanel.grid[0]);
    }

    public override void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            //创建公会
            case "createGuild":
                GameTools.OpenPanelID(PANEL_ID.Guild_Create_Panel);
                break;
            //换一批公会
            case "randomGuild":
                GGameMsgProcess.GetInstance().SendMessageGetRandomGuildList();
                break;
            //搜索工会
            case "search":
                GGameMsgProcess.GetInstance().SendSearchGuildMessage(basePanel.inputs[0].value);
                break;
        }
    }


}
