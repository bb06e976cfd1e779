/*
 * Shows the arena rule popup: the daily reward for the player's rank, the current title with its
 * score and gold, and the next title with fame progress toward it. InitView reads rankNo, title
 * and curAddFrame, so they must be set before it runs. The only button handled is the close
 * button, which hides the panel.
 */
using System.Linq;
using UnityEngine;
using XLua;


public class Arena_Rule_Panel : PanelUnit
{
	public int rankNo;
	
	public int title;
	
	/// <summary>
	/// Current fame, shown against the next title's fame_floor as "current/needed".
	/// </summary>
	public int curAddFrame;
	
	
	public override void InitWidget()
	{
		foreach (var item in basePanel.btns)
		{
			UIEventListener.Get(item).onClick += OnBtnClick;
		}
	}
	
	public override void OnEnable()
	{
	}
	
	public void OnBtnClick(GameObject btn)
	{
		switch (btn.name)
		{
			case "guanbiB":
				Hide();
				break;
		}
	}
	
	private void InitView()
	{
		//奖励每日
		CfgArenaRankRewardVo rewardContent = StaticDataPool.arenaRankRewardConfigPool.getCurRankReward(rankNo);
		Debug.Log(" rewardContent  "+rewardContent);
		// With no reward config for this rank, the reward block (view 0) is hidden and view 2 is
		// shown in its place.
		if (rewardContent != null)
		{
			basePanel.view[0].gameObject.SetActive(true);
			basePanel.label[0].text = rankNo.ToString();
			basePanel.label[1].text = rewardContent.diamond.ToString();
			basePanel.label[2].text = rewardContent.arena_score.ToString();
			basePanel.label[3].text = rewardContent.gold.ToString();
			basePanel.view[2].gameObject.SetActive(false);
		}
		else
		{
			basePanel.view[0].gameObject.SetActive(false);
			basePanel.view[2].gameObject.SetActive(true);
		}
		//官衔
		CfgArenaTitleVo oldTitleInfos = StaticDataPool.arenaTitleConfigPool.configs.Find((t) => t.id == title);
		basePanel.label[4].text = GameTools.GetErrCodeText(8064, new string[]{oldTitleInfos.name});
		GameTools.ShowTitleIcon(basePanel.sprite[0], title);
		basePanel.label[5].text = oldTitleInfos.arena_score.ToString();
		basePanel.label[6].text = oldTitleInfos.gold.ToString();
		// The highest configured id has no next title, so message 8066 is shown instead. Otherwise
		// the next title is looked up as title + 1, so title ids must be consecutive. For example,
		// title 3 of max 5 shows title 4 with "curAddFrame/fame_floor" of title 4.
		int maxTitle = StaticDataPool.arenaTitleConfigPool.configs.Max(t=>t.id); 
		if(title!=maxTitle)
			{
			basePanel.view[1].gameObject.SetActive(true);
			CfgArenaTitleVo tempTitle  =  StaticDataPool.arenaTitleConfigPool.configs.Find((t)=>t.id == (title + 1));
			basePanel.label[7].text = GameTools.GetErrCodeText(8065, new string[]{tempTitle.name});
			GameTools.ShowTitleIcon(basePanel.sprite[1], title + 1);
			basePanel.label[8].text = tempTitle.arena_score.ToString();
			basePanel.label[9].text = tempTitle.gold.ToString();
			basePanel.label[10].text = curAddFrame+"/"+tempTitle.fame_floor;
		}
		else
		{
			basePanel.view[1].gameObject.SetActive(false);
			basePanel.label[7].text = GameTools.GetErrCodeText(8066, new string[]{});
		}
	}
}
