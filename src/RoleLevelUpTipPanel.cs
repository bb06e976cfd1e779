/**
 * 文件名:   RoleLevelUpTipPanel.cs
 * 日期:     2015/04/17
 * 描述:     等级提升界面
 */

using UnityEngine;


/// <summary>
/// Level-up popup that first shows the old and new level, energy and soul limit. Clicking it then
/// either closes it or, if the unlock table has an entry for the new level, replaces it with an
/// unlock prompt.
/// </summary>
public class RoleLevelUpTipPanel : MonoBehaviour
{

	public UILabel level_from;
	public UILabel level_to;
	public UILabel energy_from;
	public UILabel energy_to;
	public GameObject soulNum;//显示战灵上线的游戏节点
	public UILabel soulNum_from;
	public UILabel soulNum_to;
	public GameObject levelPanel;
	public UIGrid levelUpRewardGrid;

	public GameObject UnLockPanelTwoBtn;
	public GameObject UnLockPanelOneBtn;

	//解锁功能（只有1个button）
	public UILabel oneBtnPanLabelTubiaoTip;
	public UISprite oneBtnPanSpriteTuBiaoTip;
	public UILabel oneBtnPanLabelLevelTip;

	//解锁功能（有2个button）
	public UILabel LabelTubiaoTip;
	public UISprite SpriteTuBiaoTip;
	public UILabel LabelLevelTip;
	public GameObject twoBtn;
	public GameObject oneBtn;
	public UILabel labelTwoUnlockLevel;//显示解锁等级(LevelPanel界面)
	public UILabel labelOneUnlockLevel;//显示解锁等级(oneBtnPan界面)

	/// <summary>
	/// Set by InitView and read by ShowLevelPanle.
	/// </summary>
	private int mOldLevel, mNewLevel, mInitEnergy, mNewEnergy;
	/// <summary>
	/// Unlock table entry for the new level; when it is null, clicking the level panel destroys the
	/// popup and OnGo does nothing.
	/// </summary>
	private StaticUnlockVo vo;
	/// <summary>
	/// With 0, OnGo switches the game state to gamsStart; any other value makes OnGo reset the
	/// fight door panel's default panel and close all panels.
	/// </summary>
	int mEveryWhere=0;

	/// <summary>
	/// Handlers are bound by child path, so these paths must match the prefab hierarchy.
	/// </summary>
	private void Awake ()
	{
		GameTools.RegisterBtn(transform, "LevelPanel/Mask", OnBtnClickLevelPanle);
		//开启模块返回普通按钮事件
		GameTools.RegisterBtn(transform, "UnLockTipOneBtn/SpriteBgTip/BtnQuit", OnQuit);
		GameTools.RegisterBtn(transform, "UnLockTipOneBtn/Mask", OnBtnClickUnlockOneBtnPanle);
		//开启模块进入普通按钮事件
		GameTools.RegisterBtn(transform, "UnLockTipTowBtn/SpriteBgTip/BtnGo", OnGo);
		GameTools.RegisterBtn(transform, "UnLockTipTowBtn/SpriteBgTip/twoBtn/BtnQuit", OnQuit);
		GameTools.RegisterBtn(transform, "UnLockTipTowBtn/SpriteBgTip/twoBtn/BtnGo", OnGo);
	}

	/// <summary>
	/// Hides all three sub-panels before reshowing only the level panel, looks up the unlock entry
	/// for newLevel, and reports the level-up to the SDK.
	/// </summary>
	public void InitView(int oldLevel,int newLevel,int initEnergy,int newEnergy,int everywhere = 0)
	{  
		mEveryWhere = everywhere;
		
		levelPanel.SetActive(false);
		UnLockPanelOneBtn.SetActive (false);
		UnLockPanelTwoBtn.SetActive (false);
		mOldLevel = oldLevel;
		mNewLevel = newLevel;
		mInitEnergy = initEnergy;
		mNewEnergy = newEnergy;

		//获取配置表信息
		vo = StaticDataPool.staticUnlockPool.GetUnLockShipTipVo(newLevel);

		SDKManager.SendData(SubmitExtendDataType.LevelUp);

		ShowLevelPanle();
	}

	void ShowLevelPanle()
	{
		levelPanel.SetActive(true);
		level_from.text = mOldLevel.ToString();
		level_to.text = mNewLevel.ToString();
		
		energy_from.text = mInitEnergy.ToString();
		energy_to.text = mNewEnergy.ToString();
		
		// The soul row is hidden only when the limit is the same at both levels; otherwise both
		// limits are written, and soulNum is left in whatever active state the prefab gave it.
		if(Formula.GetCurSoulNumLimit(mOldLevel, Formula.CurSoulNumLimitType.wanyao) == Formula.GetCurSoulNumLimit(mNewLevel, Formula.CurSoulNumLimitType.wanyao))
		{
			soulNum.SetActive(false);
		}
		else
		{
			soulNum_from.text = Formula.GetCurSoulNumLimit(mOldLevel, Formula.CurSoulNumLimitType.wanyao).ToString();
			soulNum_to.text = Formula.GetCurSoulNumLimit(mNewLevel, Formula.CurSoulNumLimitType.wanyao).ToString();
		}

		// The pending reward is shown, then cleared in the shared DataPool, so it appears in one
		// popup only.
		if(Singleton<DataPool>.Instance.roleLevelUpReward!=null)
			GameTools.ShowCommonReward(levelUpRewardGrid, Singleton<DataPool>.Instance.roleLevelUpReward);

		Singleton<DataPool>.Instance.roleLevelUpReward = null;
	}
	
	/// <summary>
	/// Type 1 uses the one-button panel, and types 2 and 3 share the two-button panel: 2 shows its
	/// two-button row, 3 its single-button row. Any other type shows no panel, but the name labels
	/// are still written.
	/// </summary>
	private void ShowUnlockPanel()
	{     
		if(vo.type == 1)
		{
			UnLockPanelOneBtn.SetActive(true);    
			initUnlockOneButtonPanel();                      
		}
		else if(vo.type == 2)
		{         
			UnLockPanelTwoBtn.SetActive(true); 
			initNormalUnlockPanel(true);        
		}
		else if(vo.type == 3)                                                     
		{
			UnLockPanelTwoBtn.SetActive(true);
			initNormalUnlockPanel(false);     
		}

		// Unity's object bool check skips labels left unassigned in the inspector.
		if(labelOneUnlockLevel)labelOneUnlockLevel.text = vo.name;
		if(labelTwoUnlockLevel)labelTwoUnlockLevel.text = vo.name;
	}

	private void initUnlockOneButtonPanel()
	{
		oneBtnPanLabelLevelTip.text = vo.desc;
		oneBtnPanLabelTubiaoTip.text = vo.name;    
	}

	private void initNormalUnlockPanel(bool isTwoBtn)
	{                                                                     
		LabelLevelTip.text = vo.desc;
		LabelTubiaoTip.text = vo.name;
		oneBtn.SetActive(!isTwoBtn);
		twoBtn.SetActive(isTwoBtn);                           
	}

	public void OnQuit()
	{
		NGUITools.Destroy(gameObject);
	}

	/// <summary>
	/// Neither branch destroys the popup itself.
	/// </summary>
	public void OnGo()
	{
		if(this.vo != null)
		{
			//在出击界面点击升级
			if(0==this.mEveryWhere)
			{
				Singleton<DataPool>.Instance.initMoneyPanel = false;
				Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
			}
			else
			{
				// Clears the fight door panel's default panel, if that panel in the current scene
				// is a FightDoorPanel, before every panel is closed.
				FightDoorPanel fightPanel=Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
				if(fightPanel!=null)
					fightPanel.default_panelId=PANEL_ID.PanelNull;
				GameTools.CloseAllPanel();
			}
		}
	}

	public void OnBtnClickLevelPanle()
	{
		if (this.vo != null)
		{
			this.levelPanel.SetActive(false);
			ShowUnlockPanel();
		}
		else
		{
			//如果没有解锁提示，则隐藏
			NGUITools.Destroy(this.gameObject);
		}
	}

	//button有2个的时候
	public void OnBtnClickUnlockTowBtnPanle()
	{}

	//button只有1个的时候
	public void OnBtnClickUnlockOneBtnPanle()
	{    
		NGUITools.Destroy(this.gameObject);
	}
}
