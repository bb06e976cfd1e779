/*
 * The top-level friends window, whose tabs switch between the friend-list, application and
 * add-friend sub-panels. InitWidget wires every tab button to BtnClick, which shows the chosen
 * sub-panel and moves the tab highlight. While enabled, the panel also follows the red-dot update
 * event to show or hide a marker for new applications.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class FriendPanel : GroupListPanel
{

	public override void Init()
	{
		default_panelId = PANEL_ID.FriendPanel_FriendListPanel;
	}

	public override void InitWidget()
	{
		foreach (GameObject go in this.basePanel.btns) {
			UIEventListener.Get (go).onClick += this.BtnClick;
		}

		UpdateBtn("haoyou");
	}

	public override void OnEnable()
	{
		base.OnEnable ();
		Singleton<DataPool>.Instance.updataReddot += showRuby;
		// Called once right away so the marker matches the current state before any update event
		// fires.
		showRuby(null);
	}

	/// <summary>
	/// Turns on child 0 of the tab whose name matches and turns it off for every other tab. The
	/// fanghuiB button is skipped, and empty slots are ignored.
	/// </summary>
	private void UpdateBtn(string btnname)
	{
		for (int i = 0; i < basePanel.btns.Length; i++) {
			if(basePanel.btns[i]) {
				string goName = basePanel.btns[i].name;

				if(goName == "fanghuiB")
					continue;
				basePanel.btns[i].transform.GetChild(0).gameObject.SetActive(goName == btnname);
			}
		}
	}

	public override void OnDisable()
	{
		base.OnDisable ();
		Singleton<DataPool> .Instance.updataReddot -= showRuby;
	}
	
	protected void BtnClick(GameObject goObj)
	{
		switch (goObj.name) {
			case "fanghuiB":
				GameTools.ClosePanelIDManage(panelId);
				break;
			case "haoyou":
				this.ShowSub(PANEL_ID.FriendPanel_FriendListPanel);
				break;
			case "shenqing":
				this.ShowSub(PANEL_ID.FriendPanel_ApplyFriendPanel);
				break;
			case "tianjia":
				this.ShowSub(PANEL_ID.FriendPanel_AddFriendPanel);
				break;

		}
		// This also runs for fanghuiB, but UpdateBtn skips that name, so the highlight stays where
		// it was.
		UpdateBtn(goObj.name);
	}

	public void showRuby(object obj)
	{
		if(GameTools.GetRubyView(RubyType.FRIEND_NEW_APPLY)) {
			this.basePanel.view[1].SetActive(true);
		} else {
			this.basePanel.view[1].SetActive(false);
		}
	}
}
