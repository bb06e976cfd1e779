/*
 * Shows a popup for a newly reached arena title. On enable it fills the old title's name and icon
 * from the title stored in RoleModel, and the new title's from nowTitleValue. It then shows either
 * the next title's requirements or a max-rank view. Callers must set nowTitleValue and
 * curAddFrameValue before the panel is enabled, because initView reads both at that moment. The
 * button writes nowTitleValue into RoleModel, so the next popup's "old" title is the one just
 * acknowledged.
 */
using System.Linq;
using UnityEngine;
public class ArenaLevelUpTipsPanel : PanelUnit {

	public int nowTitleValue;
	public int curAddFrameValue;



	public UILabel oldTitle
	{
		get
		{
			return basePanel.label[0];
		}
	}
	public UILabel nowTitle
	{
		get
		{
			return basePanel.label[1];
		}
	}
	public UILabel prestigeNum
	{
		get
		{
			return basePanel.label[2];
		}
	}
	public UILabel arenaScoreNum
	{
		get
		{
			return basePanel.label[3];
		}
	}
	public UILabel goldnum
	{
		get
		{
			return basePanel.label[4];
		}
	}

	public UI2DSprite oldTitleIcon
	{
		get
		{
			return basePanel.sprite[0];
		}
	}

	public UI2DSprite nowTitleIcon
	{
		get
		{
			return basePanel.sprite[1];
		}
	}
	public GameObject nextRankView
	{
		get
		{
			return basePanel.view[0];
		}
	}
	public GameObject maxRankView
	{
		get
		{
			return basePanel.view[1];
		}
	}
	public GameObject clickBtn
	{
		get
		{
			return basePanel.btns[0];
		}
	}

	public override void InitWidget ()
	{
		UIEventListener.Get (clickBtn).onClick += OnBtnClick;
	}

	public override void OnEnable ()
	{
		initView ();
	}

	public override void OnDisable ()
	{
		// Both icons are cleared here, and initView sets them again on each enable.
		oldTitleIcon.sprite2D = null;
		nowTitleIcon.sprite2D = null;

	}

	public void initView(){
		CfgArenaTitleVo oldTitleConfig = StaticDataPool.arenaTitleConfigPool.configs.Find (t => {
			return t.id == Singleton<RoleModel>.Instance.arenaTitle;
		});
		oldTitle.text = oldTitleConfig.name;
		GameTools.ShowTitleIcon (oldTitleIcon, Singleton<RoleModel>.Instance.arenaTitle);

		CfgArenaTitleVo nowTitleConfig = StaticDataPool.arenaTitleConfigPool.configs.Find (t => {
			return t.id == nowTitleValue;
		});
		nowTitle.text = nowTitleConfig.name;
		GameTools.ShowTitleIcon (nowTitleIcon, nowTitleValue);
		int maxTitleIndex = StaticDataPool.arenaTitleConfigPool.configs.Max (t => {
			return t.id;
		});
		// Only the title with the highest config id shows the max view. Any other title reads its
		// requirements from config id nowTitleValue + 1; for example, title 3 reads config id 4.
		if (nowTitleValue != maxTitleIndex) {
			nextRankView.SetActive (true);
			maxRankView.SetActive (false);

			CfgArenaTitleVo nextTitleConfig = StaticDataPool.arenaTitleConfigPool.configs.Find (t => {
				return t.id == nowTitleValue + 1;
			});
			arenaScoreNum.text = nextTitleConfig.arena_score.ToString();
			goldnum.text = nextTitleConfig.gold.ToString ();
			// Shows progress toward the next title as current value over its fame_floor, for
			// example 120/300.
			prestigeNum.text = curAddFrameValue + "/" + nextTitleConfig.fame_floor;

		} else {
			nextRankView.SetActive (false);
			maxRankView.SetActive (true);
		}



	}

	public void OnBtnClick(GameObject btn){
		// Storing the new title here is what makes initView's old title match it the next time the
		// popup opens.
		Singleton<RoleModel>.Instance.arenaTitle = nowTitleValue;
		GameTools.ClosePanelID (PANEL_ID.ArenaLevelUpTipsPanel);
	}
}
