/*
 * Shows the single guild found by a search, read from mGuildModel.searchedGuild. It is wrapped in
 * a one-item list so the shared drag-item spawner can draw it. "Sprite" closes the panel and
 * "mask" does nothing.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildSearchResultPanel : PanelUnit
{
    public override void InitWidget()
    {
		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public override void OnEnable()
    {
        initView();
    }

    public void initView()
    {
        List<SimpleUnionUnit> guildList = new List<SimpleUnionUnit>();
        // Added without a null check, so the list always has exactly one entry.
        guildList.Add(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.searchedGuild);

        string const_prefab_path = DragItem.prePath + "/" + DragItem.guildListItem;
        ArrayList item_Lists = new ArrayList();
        for (int i = 0; i < guildList.Count; i++)
        {
            item_Lists.Add(guildList[i]);
        }
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], item_Lists, const_prefab_path, 1.0f));
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "Sprite":
                GameTools.ClosePanelID(PANEL_ID.Guild_Search_Result_Panel);
                break;
            case "mask":
                break;
            default:
                break;
        }
    }
}
