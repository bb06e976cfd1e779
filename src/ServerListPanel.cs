/*
 * Builds the server selection screen. It sorts the shared game-server list, splits it into groups,
 * spawns one entry per group and fills the server grid with the first group. Each group entry
 * receives its index, its servers and this panel. The panel hides itself when the
 * login-server-selected message arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;

public class ServerListPanel : MonoBehaviour
{
    public UIGrid group_grid;
    public UIGrid server_unit_grid;

    void Start()
    {
        RestCurSeverGroups();
		// The same key is removed in OnDestroy, so the messenger does not call Close on a
		// destroyed panel.
		Messenger.AddListener(NotiConst.gameState_select_loginServer.ToString(), Close);
    }

	void OnDestroy()
	{
		Messenger.RemoveListener(NotiConst.gameState_select_loginServer.ToString(), Close);
	}

    public void Close()
    {
        gameObject.SetActive(false);
    }
 
    public int SortGameServeList(SelectServerData.WsServerUnit wl, SelectServerData.WsServerUnit wr)
    {
        string[] strl = wl.ranking.Split(',');
        string[] strr = wr.ranking.Split(',');

        if (GetRankNum(strl) < GetRankNum(strr))
        {
            return 1;
        }
        else if (GetRankNum(strl) == GetRankNum(strr))
        {
            if (wl.sId < wr.sId)
            {
                return 1;
            }
            else if (wl.sId == wr.sId)
            {
                if (wl.sId < wr.sId)
                {
                    return 1;
                }
                else if (wl.sId == wr.sId)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        else {
            return -1;
        }


    }


    public int GetRankNum(string[] strServe )
    {        
        // Starts at 1, multiplies by 10 for each "1" and by 20 for each "2", and ignores "0" and
        // any other token. "1,2" gives 200, and an empty string gives 1.
        int num = 1;
        for (int i = 0; i < strServe.Length; i++)
        {
            switch (strServe[i])
            {
                case "0":
                    break;
                case "1":
                    num = num * 10;
                    break;
                case "2":
                    num = num * 20;
                    break;
            }

        }
        return num;
    }


    public void RestCurSeverGroups()
    {       

        List<SelectServerData.WsServerUnit> selefgroups = SelectServerData.Instance.gameSever;
        // Sorts SelectServerData's own list in place, so other users of gameSever also see this
        // order.
        selefgroups.Sort(SortGameServeList);
        SelectServerData.WsServerUnit[][] splitGroup = FixUtil.SpliteToArrays_CertainCols(selefgroups.ToArray(),SystemDataContant.server_show_fragment);


        ArrayList all_groups = new ArrayList();

        for (int i = 0; i < splitGroup.Length; i++)
        {
            int index = 0;
            // The first group gets index 0 and later groups count down. With four groups the
            // indexes are 0, 3, 2, 1.
            if (i == 0)
            {
                index = 0;
            }
            else
            {
                index = splitGroup.Length - i;
            }

            all_groups.Add(new object[] { index, splitGroup[i], this });
        }
        string url = UI.DragItem.CurServerGroupUnit;
        // The coroutine runs on GameMain's instance, so hiding this panel does not stop the
        // spawning.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(group_grid, all_groups, url, 1f));


        RresthCurSeverList(0, splitGroup[0]);

    }

    public void RresthCurSeverList(int index,SelectServerData.WsServerUnit[] groups)
    {
        ArrayList all_serverUnit = new ArrayList();
        for (int j = 0; j < groups.Length; j++)
        {
            // Display number is index·20 + position + 1; for example, group index 2, first server
            // → 41.
            all_serverUnit.Add(new object[] { (index)*20+ j + 1, groups[j] });
        }

        string curpath = UI.DragItem.CurServerUnit;

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(server_unit_grid, all_serverUnit, curpath, 1f));
    }
}
