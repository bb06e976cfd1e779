/*
 * Draws one day cell of the monthly sign-in grid. QianDaoPanel passes itself, the day's SignInVo
 * and the 1-based day number to InitModel. InitModel replaces the cell's reward grid and calls
 * InitView. InitView derives the cell's state from RoleModel's sign-in counts, toggles the signed
 * and make-up markers, and may ask the panel to place its highlight on this cell. The cell redraws
 * when the VIP level changes.
 */
using Core;
using UnityEngine;

public class SignItem : DragItemPanel
{
	public QianDaoPanel panel;
	public SignInVo model;
	public GameObject VIPSign;
	public UILabel vipLimit;
	public UILabel daytxt;
	public Collider KangCollider;
	public GameObject SignObject;
	public GameObject SignBuObject;

	public BoxItemGrid itemGrid { get; set; }

	public int indexDay = 0;
	public SignInVo.SignInState signInState = SignInVo.SignInState.signIn;

	public override void InitModel(object curargs)
	{
		// Expected order is the panel, the SignInVo, then the day number.
		object[] args = (object[])curargs;
		panel = (QianDaoPanel)args[0];
		model = (SignInVo)args[1];
		indexDay = (int)args[2];

		// Any reward grid left from an earlier InitModel is destroyed before a new one is spawned,
		// so grids do not pile up.
		for (int i = 0; i < transform.childCount; i++)
		{
			if (transform.GetChild(i).GetComponent<BoxItemGrid>())
			{
				Destroy(transform.GetChild(i).gameObject);
			}
		}

		itemGrid = GameTools.SpawnItemGrid(gameObject).GetComponent<BoxItemGrid>();
		itemGrid.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
		itemGrid.transform.localPosition = new Vector3(0f, -13.5f, 0f);
		InitView();
	}

	private void OnEnable()
	{
		RoleModel.Instance.vipLevelChangeSignal += levelChanged;
		UIEventListener.Get(gameObject).onClick += OnBtnClick;
	}

	private void OnDisable()
	{
		RoleModel.Instance.vipLevelChangeSignal -= levelChanged;
		UIEventListener.Get(gameObject).onClick -= OnBtnClick;
		// The reward grid is destroyed on disable, and the next InitModel spawns a fresh one.
		NGUITools.Destroy(itemGrid.gameObject);
	}

	/// <summary>
	/// 初始化界面
	/// </summary>
	public void InitView()
	{
		VIPSign.SetActive(model.cfgSign.vip_lv > 0);
		if (model.cfgSign.vip_lv > 0) vipLimit.text = GameTools.GetErrCodeText(502, model.cfgSign.vip_lv.ToString());
		daytxt.text = indexDay.ToString();

		InitSignInState();

		Collider ownCollider = GetComponent<Collider>();
		// Every state disables the cell's own collider and enables the reward grid's collider;
		// only the signed and make-up markers differ.
		switch (signInState)
		{
			case SignInVo.SignInState.signCan:
				ownCollider.enabled = false;
				SignObject.SetActive(false);
				SignBuObject.SetActive(false);
				itemGrid.GetComponent<BoxCollider>().enabled = true;
				break;
			case SignInVo.SignInState.signIn:
				ownCollider.enabled = false;
				SignObject.SetActive(true);
				SignBuObject.SetActive(false);
				itemGrid.GetComponent<BoxCollider>().enabled = true;
				break;
			case SignInVo.SignInState.signBu:
				ownCollider.enabled = false;
				SignObject.SetActive(false);
				SignBuObject.SetActive(true);
				itemGrid.GetComponent<BoxCollider>().enabled = true;
				break;
			case SignInVo.SignInState.signNo:
				ownCollider.enabled = false;
				SignObject.SetActive(false);
				SignBuObject.SetActive(false);
				itemGrid.GetComponent<BoxCollider>().enabled = true;
				break;
		}

		// Before today's sign-in the highlight goes to the signCan cell; afterwards it goes to the
		// make-up cell at day signInDays+1.
		if (!RoleModel.Instance.signIned)
		{
			if (signInState == SignInVo.SignInState.signCan) SetQianDaoHuanraoView(true);
		}
		else
		{
			if (signInState == SignInVo.SignInState.signBu && RoleModel.Instance.signInDays + 1 == indexDay) SetQianDaoHuanraoView(true);
		}

		itemGrid.InitModel(model.reward);
	}

	/// <summary>
	/// 计算当天的签到状态
	/// </summary>
	public void InitSignInState()
	{
		int signedDays = RoleModel.Instance.signInDays;
		int buDays = RoleModel.Instance.signInBuDays;
		bool signedToday = RoleModel.Instance.signIned;

		// Worked example: signed 5, make-up 2, not signed today: day 6 can be signed now, days 7..8
		// are make-up, day 9 onward is not signed. Once signed today (signed 6): days 7..8 are make-up.
		if (indexDay <= signedDays)
		{
			signInState = SignInVo.SignInState.signIn;
		}
		else if (!signedToday)
		{
			// This range also covers signedDays+1, which the next check turns into signCan.
			if (indexDay >= signedDays + 1 && indexDay <= signedDays + 1 + buDays)
				signInState = SignInVo.SignInState.signBu;
			else
				signInState = SignInVo.SignInState.signNo;

			if (indexDay - 1 == signedDays) signInState = SignInVo.SignInState.signCan;
		}
		else
		{
			if (indexDay > signedDays && indexDay <= signedDays + buDays)
				signInState = SignInVo.SignInState.signBu;
			else
				signInState = SignInVo.SignInState.signNo;
		}
	}

	public void OnBtnClick(GameObject btn)
	{
		// A click only records this cell as the panel's current item.
		panel.item = this;
	}

	public void levelChanged(RoleModel model)
	{
		InitView();
	}

	public void SetQianDaoHuanraoView(bool isView)
	{
		if (panel != null) panel.SetUIHuanraoView(true, gameObject);
	}
}
