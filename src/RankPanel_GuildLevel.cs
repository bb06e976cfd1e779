/*
 * Fills the guild level ranking tab. Each OnEnable requests fresh data, event 2239 routes the
 * reply to OnRank, and OnRank builds the own-guild bar and the ranked list the same way the
 * crystal tab does, tagging each entry with Guild_level.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class RankPanel_GuildLevel : PanelUnit
{
    public RankType type { get { return RankType.Guild_level; }}

    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        GGameMsgProcess.GetInstance().SendGetGuildLevelRankPacket();
    }

    protected override void OnAddListener()
    {
		GameMain.Instance.evt.AddListener (2239, OnRank);
    }

    protected override void OnRemoveListener()
    {
		GameMain.Instance.evt.RemoveListener (2239, OnRank);
    }

    private void BtnClick(object obj)
    {
    }

	private void OnRank(object obj)
	{
		UnionLevelRankResponse unionLevelRankResponse =
					UnitySingleton<NetworkManager>.Instance.Parse<UnionLevelRankResponse>(obj);
		UnionRankData reUnionRankData = new UnionRankData();
		reUnionRankData.union_name = unionLevelRankResponse.self_union_name;
		reUnionRankData.icon = unionLevelRankResponse.self_icon;
		reUnionRankData.leader_name = unionLevelRankResponse.self_leader_name;
		reUnionRankData.num = unionLevelRankResponse.self_num;
		reUnionRankData.level = unionLevelRankResponse.self_level;
		// The first element, true, tells GuildRankBar this is the player's own guild; its rank
		// comes from self_rank rather than from a list position.
		basePanel.view[0].GetComponent<GuildRankBar>().InitModel(new object[]{true,new GuildRankVo(){type =type,rankNum = unionLevelRankResponse.self_rank,unit = reUnionRankData}});
		
		List<UnionRankData> rankDatas = unionLevelRankResponse.ranks;
		ArrayList rankDataList = new ArrayList();;
		// An empty ranks list spawns no rows but still shows the own bar. Each row's rank is its
		// index plus one, so index 0 shows 1.
		for (int i = 0; i < rankDatas.Count; i++ )
		{
			rankDataList.Add(new object[]{false,new GuildRankVo(){type=type,rankNum=i + 1,unit=rankDatas[i]}});
		}
		string _resPath = DragItem.prePath + "/" + DragItem.guildRankItem;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(
				basePanel.grid[0],
				rankDataList,
				_resPath,1)); 
		
		
		// The cast assumes the current scene's panels include RankPanel; its refresh time label is
		// hidden once the guild data arrives.
		RankPanel panel = (RankPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel];
		panel.refreshTime.gameObject.SetActive (false);
	}
}
