/*
 * Fills the guild crystal ranking tab. OnEnable requests the list each time the tab is shown, and
 * event 2238 delivers the reply to OnRank. OnRank draws the player's own guild bar, spawns one row
 * per ranked guild, and hides the rank panel's refresh time. The listener hooks are called through
 * PanelUnit.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class RankPanel_GetCrystal : PanelUnit
{
    public RankType type { get { return RankType.Guild_Crystal; }}

    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        GGameMsgProcess.GetInstance().SendGetGuildRankCrystalPacket();
    }

    protected override void OnAddListener()
    {
		GameMain.Instance.evt.AddListener (2238, OnRank);
    }

    protected override void OnRemoveListener()
    {
		GameMain.Instance.evt.RemoveListener (2238, OnRank);
		
    }

    private void BtnClick(object obj)
    {
    }
    
	private void OnRank(object obj)
	{
		// The reply is parsed as UnionLevelRankResponse, and its self_* fields are copied into a
		// fresh UnionRankData so the own-guild bar takes the same data shape as list rows.
		UnionLevelRankResponse unionLevelRankResponse =
					UnitySingleton<NetworkManager>.Instance.Parse<UnionLevelRankResponse>(obj);
		UnionRankData reUnionRankData = new UnionRankData();
		reUnionRankData.union_name = unionLevelRankResponse.self_union_name;
		reUnionRankData.icon = unionLevelRankResponse.self_icon;
		reUnionRankData.leader_name = unionLevelRankResponse.self_leader_name;
		reUnionRankData.num = unionLevelRankResponse.self_num;
		reUnionRankData.level = unionLevelRankResponse.self_level;
		basePanel.view[0].GetComponent<GuildRankBar>().InitModel(new object[]{true,new GuildRankVo(){type =type,rankNum = unionLevelRankResponse.self_rank,unit = reUnionRankData}});
		
		List<UnionRankData> rankDatas = unionLevelRankResponse.ranks;
		ArrayList rankDataList = new ArrayList();;
		// Rank numbers come from list position, so the server's order is the ranking: index 0
		// shows 1, index 1 shows 2. The leading false marks these entries as list rows, unlike the
		// own bar's true.
		for (int i = 0; i < rankDatas.Count; i++ )
		{
			rankDataList.Add(new object[]{false,new GuildRankVo(){type=type,rankNum=i + 1,unit=rankDatas[i]}});
		}
		string _resPath = DragItem.prePath + "/" + DragItem.guildRankItem;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(
				basePanel.grid[0],
				rankDataList, 
				_resPath,1));
		// The cast assumes the current scene has a RankPanel registered under PANEL_ID.RankPanel.
		RankPanel panel = (RankPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel];
		panel.refreshTime.gameObject.SetActive (false);
	}
}
