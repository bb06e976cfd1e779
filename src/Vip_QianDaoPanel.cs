using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// Popup that shows a sign-in reward. QianDaoPanel.ShowReward sets state, needVipLevel and reward
/// before showing it. InitView then shows the base reward, the VIP reward or a VIP-level label
/// according to state. Any button hides the panel.
/// </summary>
public class Vip_QianDaoPanel : PanelUnit
{
	public QianDao_HuoDeState state;
	public int needVipLevel;
	public object reward;

	public override void InitWidget()
	{
		foreach (GameObject btn in basePanel.btns)
		{
			UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
		}

		// reward must be an object array whose second element may be an ItemDrop; a type 1 drop
		// with frag 0 also opens ShowGetSoul.
		ItemDrop drop = ((object[])reward)[1] as ItemDrop;
		if (drop != null && drop.type == 1 && drop.frag == 0)
		{
			Singleton<SceneMgr>.Instance.ShowGetSoul(drop.itemId, null);
		}
	}

	public override void OnEnable()
	{
		InitView();
	}

	public void OnBtnClick(GameObject btn)
	{
		Hide();
	}

	private void Reset()
	{
		// Hides the first three views so each state starts from a blank layout.
		for (int i = 0; i < 3; i++)
		{
			basePanel.view[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 根据签到状态显示奖励
	/// </summary>
	private void InitView()
	{
		Reset();
		// View 0 holds the base reward, view 1 the VIP-level label and view 2 the VIP reward;
		// signNoVip shows an empty label when no VIP level is needed.
		switch (state)
		{
			case QianDao_HuoDeState.signWithVIP:
				basePanel.view[0].gameObject.SetActive(true);
				basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(reward);
				basePanel.view[2].gameObject.SetActive(true);
				basePanel.view[2].GetComponent<BoxItemGrid>().InitModel(reward);
				break;
			case QianDao_HuoDeState.signNoVip:
				basePanel.view[0].gameObject.SetActive(true);
				basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(reward);
				basePanel.view[1].gameObject.SetActive(true);
				if (needVipLevel > 0)
					basePanel.view[1].GetComponent<UILabel>().text = GameTools.GetErrCodeText(8167, needVipLevel.ToString());
				else
					basePanel.view[1].GetComponent<UILabel>().text = "";
				break;
			case QianDao_HuoDeState.onlyVip:
				basePanel.view[2].gameObject.SetActive(true);
				basePanel.view[2].GetComponent<BoxItemGrid>().InitModel(reward);
				break;
		}
	}
}
