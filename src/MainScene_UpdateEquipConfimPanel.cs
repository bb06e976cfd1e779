/*
 * Shows the result of strengthening a piece of equipment. On enable it hides the summary box and
 * plays one spawned copy of the strengthening effect per non-critical level gained, spaced by a
 * configured delay. It then fills in the old level, new level, critical count and gold cost from
 * res. res must be set before the panel is enabled; MainScene_UpgradeEquipPanel.resp_upEquipLv
 * sets it, along with itemdbId, when it opens this panel. The OK button refreshes the upgrade
 * panel and the hero detail panel, then closes this one.
 */
using com.torlebex.xxjn.proto;
using com.ootii.Messages;
using UnityEngine;


public class MainScene_UpdateEquipConfimPanel : PanelUnit
{
	public long itemdbId;

	public com.torlebex.xxjn.proto.UpEquipLvResponse res;

	public Animator animat;

	public GameObject backBtn;
	public UILabel initLevel;
	public UILabel nowLevel;
	public UILabel baoJiNum;
	public UILabel moneyUse;

	int  UpdateEquipNum;

	public override void InitWidget()
	{
		
		backBtn = mRoot.transform.Find ("bg/okBtn").gameObject;
		UIEventListener.Get(backBtn).onClick += BtnClick;

		initLevel=mRoot.transform.Find ("bg/text/minText").GetComponent<UILabel>();
		nowLevel=mRoot.transform.Find ("bg/text/minText/maxText").GetComponent<UILabel>();
		baoJiNum=mRoot.transform.Find ("bg/text/baojicishuText").GetComponent<UILabel>();
		moneyUse=mRoot.transform.Find ("bg/text/xiaohaozijinText").GetComponent<UILabel>();
		animat= mRoot.transform.Find("strenthEffects").GetComponent<Animator>();

	}

	public override void OnEnable()
	{
		mRoot.transform.Find ("bg").gameObject.SetActive (false);
		// Levels gained minus critical levels: oldLv 5, newLv 12 and crit 2 give 5 effect plays.
		UpdateEquipNum=res.newLv-res.oldLv-res.crit;
		showAnimation (null);


	}
	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "okBtn":
			//刷新物品
			(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_UpgradeEquipPanel] as MainScene_UpgradeEquipPanel).InitVew();

			//界面刷新
			MainScene_HeroDetailPanel panel=Singleton<SceneMgr>.Instance.current
				.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
		
			// The upgrade panel is refreshed first, then the hero detail panel, and only then is
			// this panel closed.
			panel.resp_upEquipLv ();

				GameTools.ClosePanelIDManage (PANEL_ID.MainScene_UpdateEquipConfimPanel);
			break;
		
		default:
			break;
		}
	}

	public void showAnimation(object obj){


		int temp = StaticDataPool.configConstPool.GetCfgConstVo(42).value;
		if (UpdateEquipNum > 0) {


			// While plays remain, this method schedules itself again, so the clones start one
			// delay apart. The config value is divided by 1000, so 500 gives a 0.5 second delay.
			TimeLine.GetInstance ().AddTimeEvent (showAnimation ,((float)temp)/1000);

			GameObject srcObj = mRoot.transform.Find("strenthEffects").gameObject;
			// The template stays hidden and only its clones play; animationOverCallBack destroys
			// each clone when its animation ends.
			srcObj.SetActive(false);
			GameObject obj2 = NGUITools.AddChild (mRoot.gameObject, srcObj); 
			mUISpriteAnimation controller = obj2.GetComponent<mUISpriteAnimation> ();
			controller.animationEnd=animationOverCallBack;
			obj2.SetActive(true);

			UpdateEquipNum--;

		}else{
			// Reached once the count is zero or below, which includes the case where every gained
			// level was critical.
			InitView ();
		}

	}


	public void InitView()
	{
 
		MainScene_HeroDetailPanel panel=Singleton<SceneMgr>.Instance.current
			.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
		mRoot.transform.Find ("bg").gameObject.SetActive (true);
		initLevel.text = GameTools.GetErrCodeText(8158,new string[]{res.oldLv.ToString()});
		nowLevel.text = res.newLv+"";
		// The critical-count label is shown only when at least one critical level occurred.
		baoJiNum.gameObject.SetActive (res.crit>0);
		if(res.crit>0)
			baoJiNum.text = GameTools.GetErrCodeText(8159,new string[]{res.crit.ToString()});
		else
			baoJiNum.gameObject.SetActive (false);
		moneyUse.text = GameTools.GetErrCodeText(8160,new string[]{res.cost.ToString()});
	}

	public void animationOverCallBack(GameObject obj){

		NGUITools.Destroy (obj);

	}




}
