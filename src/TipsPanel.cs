/*
 * Timed tip popup. Start schedules click enabling after cannotClickTime and closing after waitTime
 * on TimeLine, and OnDestroy removes those events. Create must run before Start for its time to
 * change the close delay.
 */
using UnityEngine;

public class TipsPanel : BasePanel
{
	public UILabel txtDesc;
	public GameObject button;
	public float waitTime;
	public float cannotClickTime = 0.3f;
	public bool canClick = false;

	public bool isDestroy=true;

	void Start()
	{
		UIEventListener.Get(button).onClick += BtnClick;
		TimeLine.GetInstance().AddTimeEvent(setButtonState,cannotClickTime);
		TimeLine.GetInstance().AddTimeEvent(PlayDestroyAnimation, waitTime);
	}
	
	/// <summary>
	/// Closing happens 0.1 s after waitTime, through a second scheduled event.
	/// </summary>
	void PlayDestroyAnimation(object obj)
	{
		TimeLine.GetInstance().AddTimeEvent(DestroyPanel, 0.1f);
	}

	public void DestroyPanel(object obj)
	{
		// When isDestroy is false the panel is only hidden, so OnDestroy does not run.
		if(isDestroy)
			Destroy(gameObject);
		else
			gameObject.SetActive(false);
	}
	
	void setButtonState(object obj)
	{
		canClick = true;
	}
	
	public void BtnClick(GameObject obj)
	{
		if(canClick)
		{
			if(isDestroy)
				Destroy(gameObject);
			else
				gameObject.SetActive(false);
		}
	}

	public void Create(string desc,float time=0f)
	{
		txtDesc.text = desc;
		// A time of 0 keeps the waitTime set in the inspector.
		if(time != 0f)
		{
			waitTime = time;
		}
	}

	void OnDestroy()
	{
		TimeLine.GetInstance().RemoveTimeEvent(setButtonState);
		TimeLine.GetInstance().RemoveTimeEvent(DestroyPanel);
		TimeLine.GetInstance().RemoveTimeEvent(PlayDestroyAnimation);
	}

	public static string GetTipsString(int id, string desc)
	{
		switch (id) {
		case TipsId.SHOP_SUCCESS:
			return GameTools.GetErrCodeText(8008, new string[0]);
		default :
			return desc;
		}
	}
}
