/*
 * Runs the same paging guild list as GuildListPanel, with search as its only button action. It
 * reads and writes the same DataPool guild model fields (currentPage, isAlreadyGetAllGuild and
 * guildDic), so enabling either panel resets the paging for both. initView adds the current page's
 * guilds as items and sets the all-fetched flag when the page holds fewer than config constant 33
 * allows. A drag end with a vertical constrain offset of 1 or less requests page currentPage + 1
 * until that flag is set.
 */
using UnityEngine;
using System.Collections;
using Core;
using com.torlebex.xxjn.proto;

public class GuildListPanelForHadGuild : BaseGuildPanel
{
    public int currentPage = 0;

    public override void InitWidget()
    {
        base.InitWidget();
        basePanel.scrollViews[0].onDragFinished += onSVDragFinished;
    }

    public override void OnEnable()
    {
        Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage = 0;
        Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild = false;
        // Requests page 1, since currentPage was just reset to 0.
        getGuildList();
    }


    public void getGuildList()
    {
        if (!Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild)
        {
            GGameMsgProcess.GetInstance().SendMessageGetGuildList(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage + 1);
        }
    }

    public void initView()
    {
        int currentPage = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage;
        // The page that sets the flag below is still spawned, because the flag is tested before
        // the count check.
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
        // With a config value of 10 and 7 guilds on this page, 7 < 10 marks the list as fully
        // fetched.
        if (Singleton<DataPool>.Instance.mGuildManager.mGuildModel.guildDic[currentPage].Count < cvo.value)
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.isAlreadyGetAllGuild = true;
    }

    public void updataItem(long guildId)
    {
        // Assumes every grid child carries a GuildListItem; the matching row shows its
        // already-applied button and hides the others.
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
        if (offset.y <= 1)
        {
            getGuildList();
        }
        flushRank();
    }

    public void flushRank()
    {
        basePanel.grid[0].GetComponent<UIGrid>().Reposition();
        // Repositions at once and also sets repositionNow, so UIGrid repositions again on its next
        // update.
        basePanel.grid[0].GetComponent<UIGrid>().repositionNow = true;
        NGUITools.SetDirty(basePanel.grid[0]);
    }

    public override void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            //搜索工会
            case "search":
                // Sends the first input's raw text, whatever it holds.
                GGameMsgProcess.GetInstance().SendSearchGuildMessage(basePanel.inputs[0].value);
                break;
        }
    }


}
