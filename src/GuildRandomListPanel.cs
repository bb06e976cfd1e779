/*
 * Shows random guilds to join. OnEnable draws the cached mGuildModel.guildRandomList as drag
 * items. The "Sprite" button asks the server for a new list only while
 * Singleton<GuildModel>.Instance allows it, and otherwise shows tip 4013.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using Core;

public class GuildRandomListPanel : PanelUnit
{
    public override void InitWidget()
    {
		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public override void OnEnable()
    {
        initRandomGuildList();
    }

    public void getRandomGuildList()
    {
        GGameMsgProcess.GetInstance().SendMessageGetRandomGuildList();
    }

    /// <summary>
    /// The list is copied into an ArrayList because SpawnDragItems takes that type. The items are
    /// spawned over several frames by a coroutine on GameMain.
    /// </summary>
    public void initRandomGuildList()
    {
        List<SimpleUnionUnit> guildUnitList = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.guildRandomList;
        string const_prefab_path = DragItem.prePath + "/" + DragItem.guildListItem;
        ArrayList item_Lists = new ArrayList();
        for (int i = 0; i < guildUnitList.Count; i++)
        {
            item_Lists.Add(guildUnitList[i]);
        }
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], item_Lists, const_prefab_path, 1.0f));
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "Sprite":
                // The flag is read from the Singleton<GuildModel> instance, not from the
                // DataPool's mGuildModel used to build the list.
                if (Singleton<GuildModel>.Instance.isCanRandomGuild)
                {
                    getRandomGuildList();
                }
                else
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(4013));
                }

                break;
            case "BtnClose":
                GameTools.ClosePanelID(PANEL_ID.Guild_RandomList_Panel);
                break;
            default:
                break;
        }
    }
}
