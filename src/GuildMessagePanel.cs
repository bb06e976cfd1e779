/*
 * Lists guild messages, newest first. OnEnable asks the server for the message list;
 * initMessageList then sorts the model's messageList in place and spawns one item per message into
 * the first grid.
 */
using UnityEngine;
using System.Collections;
using Core;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class GuildMessagePanel : BaseGuildPanel
{
    public override void InitWidget()
    {
        base.InitWidget();
    }

    public override void OnEnable()
    {
        getMessageInfo();
    }

    public void getMessageInfo()
    {
        GGameMsgProcess.GetInstance().SendMessageGetMessageList();
    }

    public void initMessageList()
    {
        List<MessageUnit> list = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.messageList;
        string realTimeRankItemName = UI.DragItem.prePath + "/" + UI.DragItem.messageListItem;
        // List.Sort reorders the model's own list, so anything else that reads messageList sees
        // the sorted order too.
        list.Sort(compare);
        System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
        for (int i = 0; i < list.Count; i++)
        {
            arrayList.Add(list[i]);
        }
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], arrayList, realTimeRankItemName, 1f, null, null, true));
    }
    /// <summary>
    /// 按发送时间排序展示
    /// </summary>
    /// <param name="unit1"></param>
    /// <param name="unit2"></param>
    /// <returns></returns>
    public int compare(MessageUnit unit1, MessageUnit unit2)
    {
        // Sorts by create time, descending: with times 100 and 200 it returns 1, which puts the
        // 200 message first.
        if (unit1.message_create_time < unit2.message_create_time)
            return 1;
        else if (unit1.message_create_time == unit2.message_create_time)
            return 0;
        else
            return -1;
    }

    public override void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "guanbi":
                GameTools.ClosePanelID(PANEL_ID.Guild_Member_Panel);
                break;
            //换一批公会
            case "randomGuild":

                break;
            //搜索工会
            case "search":

                break;
        }
    }


}
