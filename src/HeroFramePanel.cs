/*
 * Shows a hero card whose visible parts are chosen by a view type and then filled from one of
 * several data sources. Awake hides every part, and SetViewType turns on the set for its type. A
 * SetViewDate overload then fills only the parts that are active, so SetViewType must run first or
 * most of the card stays hidden. The CacheSoul path also draws HP and battle-use markers. During
 * fight start, it blacks out heroes whose type the battle does not allow.
 */
using UnityEngine;
using System;
using System.Linq;
using com.torlebex.xxjn.proto;

public class HeroFramePanel : MonoBehaviour 
{
	/// <summary>
	/// Default is 1, so the other types run from 2 to 6. Each one maps to its own case in
	/// SetViewType.
	/// </summary>
	public enum ViewType
	{
		Default = 1,
		Type1,
		Type2,
		Type3,
		Type4,
		Type5
	}


	public GameObject goHeroIcon;
	public starManager goHeroStar;
	public GameObject goHeroAdvance;
	public GameObject goHeroName;
	public GameObject goHeroHp;
	public GameObject goHeroHideLayer;
	public GameObject goHeroLevel;
	public GameObject goHeroPower;
	public GameObject goHeroHot;
	public GameObject goHeroFriend;
	public GameObject arenaDefIng;
	public GameObject expeditionIng;// 远征正在使用
	public GameObject guildDefIng;//公会战正在使用
	public GameObject goSoulStrengtheningLevel;//机神强化等级

	/// <summary>
	/// Set by SetViewDate(object) and read by SetGrayHeroByEvent in preference to matrixUnit.
	/// </summary>
	public  CacheSoul cacheSoul = null;
	private MatrixUnit matrixUnit = null;
	
	private ViewType mViewType = ViewType.Default;
	/// <summary>
	/// Only Type5 sets this to true, and Awake resets it. It gates the arena-defence marker.
	/// </summary>
	public bool isShowArenaDef = false;
	private void Awake()
	{
		// Starting with every part hidden means SetViewType only has to switch parts on.
		// goHeroFriend, arenaDefIng and goSoulStrengtheningLevel are null-checked here.
		goHeroIcon.SetActive(false);
		goHeroStar.gameObject.SetActive(false);
		goHeroAdvance.SetActive(false);
		goHeroName.SetActive(false);
		goHeroHp.SetActive(false);
		goHeroHideLayer.SetActive(false);
		goHeroLevel.SetActive(false);
		goHeroPower.SetActive(false);
		goHeroHot.SetActive(false);
		if(goHeroFriend) goHeroFriend.SetActive(false);
		if(arenaDefIng) arenaDefIng.SetActive(false);
		expeditionIng.SetActive(false);
		guildDefIng.SetActive(false);
		isShowArenaDef = false;
		if(goSoulStrengtheningLevel) goSoulStrengtheningLevel.SetActive(false);
	}

	public void SetViewType(ViewType type)
	{
		// This method only turns parts on and never off. Calling it twice with different types
		// leaves the union of both sets visible.
		mViewType = type;
		switch (mViewType)
		{
		case ViewType.Default:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			goSoulStrengtheningLevel.SetActive(true);
			break;
		case ViewType.Type1:
			goHeroIcon.SetActive(true);
			goHeroHot.SetActive(true);
			break;
		case ViewType.Type2:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			goHeroPower.SetActive(true);
			goHeroHp.SetActive(true);
			goSoulStrengtheningLevel.SetActive(true);
			break;
		case ViewType.Type3:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			goHeroPower.SetActive(true);
			goSoulStrengtheningLevel.SetActive(true);
			break;
		case ViewType.Type4:
			goHeroIcon.SetActive(true);
			goSoulStrengtheningLevel.SetActive(true);
			break;
		case ViewType.Type5:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			goHeroPower.SetActive(true);
			isShowArenaDef = true;
			goSoulStrengtheningLevel.SetActive(true);
			break;
		}
	}

	public void SetViewDate(System.Object date)
	{
		// The cast result is stored because every later block and SetGrayHeroByEvent read
		// cacheSoul.
		cacheSoul = date as CacheSoul;
		// The badge shows "+" with the strength only when it is active and strength is above zero.
		// Otherwise it is hidden, and only another SetViewType call turns it back on.
		if(goSoulStrengtheningLevel.activeSelf && cacheSoul.strength>0)
			goSoulStrengtheningLevel.GetComponent<UILabel>().text = FixTool.GetArrStringToString("+",cacheSoul.strength.ToString());
		else goSoulStrengtheningLevel.SetActive(false);

		if (goHeroName.activeSelf)
		{
			string name = StaticDataPool.configHeroPool.GetConfigHeroVo(cacheSoul.soulId).name;
			if(null != name)
				goHeroName.GetComponent<UILabel>().text = name;
		}
		if (goHeroLevel.activeSelf)
		{
			goHeroLevel.GetComponent<UILabel>().text = "LV" + cacheSoul.level;
		}
		if (goHeroIcon.activeSelf)
		{
			GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), cacheSoul.soulId);

			GameTools.ShowQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), cacheSoul.quality);
		}
		if (goHeroPower.activeSelf)
		{
			// A negative power leaves the previous label text unchanged.
			int power = Formula.GetSoulBattlePower(cacheSoul.id);
			if (power >= 0)  transform.Find("Lab_Power").GetComponent<UILabel>().text = "fight"+power;
		}
		if (goHeroStar.gameObject.activeSelf)
		{
			GameTools.ShowSoulStar(goHeroStar, cacheSoul.soulId, cacheSoul.refactor_num);
		}
		if (goHeroHp.activeSelf)
		{
			float curHp = Singleton<TowerModel>.Instance.tower_getCurHpFromJson(cacheSoul.id);
			// The fill is current HP over the first entry of the base attributes plus the first
			// entry of the equipment bonus, capped at 1. For example, 300 against 500+100 gives
			// 0.5, and 700 gives 1.
			float vaule = curHp / (Singleton<DataPool>.Instance.getHeroAttribute(cacheSoul.id)[0] + Singleton<DataPool>.Instance.getHeroEquipExternAttribute(cacheSoul.id)[0]);
			goHeroHp.GetComponent<UISlider>().value = Mathf.Min(1,vaule);
			// At zero HP every child widget is tinted black. The hide layer is then shown and set
			// back to white so it stands out over the blackened card.
			if (curHp <= 0)
			{
				gameObject.GetComponentsInChildren<UIWidget>().ToList().ForEach(t => t.color = Color.black);
				goHeroHideLayer.SetActive(true);
				goHeroHideLayer.GetComponent<UIWidget>().color = Color.white;
			}
		}

		if(null != arenaDefIng && isShowArenaDef)
		{
			if(1 == cacheSoul.battleState)arenaDefIng.SetActive(true);
			else arenaDefIng.SetActive(false);
		}

		if(null != DataPool.shareFightData.readyFightModel)
		{
			// With a pending fight, states 2 and 3 show the expedition and guild-war markers
			// unless its battleType is 1. These markers are only ever switched on here, never off.
			if(2 == cacheSoul.battleState && 1 != DataPool.shareFightData.readyFightModel.battleType)expeditionIng.SetActive(true);
			if(3 == cacheSoul.battleState && 1 != DataPool.shareFightData.readyFightModel.battleType)guildDefIng.SetActive(true);
		}
		else
		{
			if(2 == cacheSoul.battleState)expeditionIng.SetActive(true);
			if(3 == cacheSoul.battleState)guildDefIng.SetActive(true);
		}

		// This runs last so its blackout overrides the colours set above.
		SetGrayHeroByEvent();

	}

	/// <summary>
	/// Fills the same layout from a SimpleSoulUnit and uses its stored battlePower. It always shows
	/// the friend marker, and it leaves cacheSoul and the battle markers untouched.
	/// </summary>
	public void SetViewDate(SimpleSoulUnit simpleSoulUnit)
	{
		if(goSoulStrengtheningLevel.activeSelf && simpleSoulUnit.strength>0)
			goSoulStrengtheningLevel.GetComponent<UILabel>().text = FixTool.GetArrStringToString("+",simpleSoulUnit.strength.ToString());
		else goSoulStrengtheningLevel.SetActive(false);

		if (goHeroName.activeSelf)
		{
			string name = StaticDataPool.configHeroPool.GetConfigHeroVo(simpleSoulUnit.soulId).name;
			if(null != name)
				goHeroName.GetComponent<UILabel>().text = name;
		}
		if (goHeroLevel.activeSelf)
		{
			goHeroLevel.GetComponent<UILabel>().text = "LV" + simpleSoulUnit.level;
		}
		if (goHeroIcon.activeSelf)
		{
			GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), simpleSoulUnit.soulId);

			GameTools.ShowQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), simpleSoulUnit.quality);
		}
		if (goHeroPower.activeSelf)
		{
			transform.Find("Lab_Power").GetComponent<UILabel>().text = "fight"+simpleSoulUnit.battlePower;
		}
		if (goHeroStar.gameObject.activeSelf)
		{
			GameTools.ShowSoulStar(goHeroStar, simpleSoulUnit.soulId,simpleSoulUnit.refactor_num);
		}

		goHeroFriend.SetActive(true);
		
	}

	public void SetViewDate(MatrixUnit date)
	{
		// Kept so SetGrayHeroByEvent can fall back to it when cacheSoul is null. This overload
		// draws no power, HP or battle markers.
		matrixUnit = date;
		if(goSoulStrengtheningLevel.activeSelf && matrixUnit.strength>0)
			goSoulStrengtheningLevel.GetComponent<UILabel>().text = FixTool.GetArrStringToString("+",matrixUnit.strength.ToString());
		else goSoulStrengtheningLevel.SetActive(false);

		if (goHeroName.activeSelf)
		{
			string name = StaticDataPool.configHeroPool.GetConfigHeroVo(matrixUnit.soulId).name;
			if(null != name)
				goHeroName.GetComponent<UILabel>().text = name;
		}
		if (goHeroLevel.activeSelf)
		{
			goHeroLevel.GetComponent<UILabel>().text = "LV" + matrixUnit.level;
		}
		if (goHeroIcon.activeSelf)
		{
			GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), matrixUnit.soulId);
			var vo = StaticDataPool.configHeroPool.GetConfigHeroVo(matrixUnit.soulId);
			GameTools.ShowQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), matrixUnit.quality);
		}
		if (goHeroStar.gameObject.activeSelf)
		{

			GameTools.ShowSoulStar(goHeroStar, date.soulId,date.refactor_num);
		}
	}

	public void SetViewDate(int soulId)
	{
		// Only draws the portrait, with the quality frame looked up from the soul id itself.
		if (goHeroIcon.activeSelf)
		{
			GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), soulId);
			GameTools.ShowSoulQQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), soulId);
		}
	}

	public void setHide()
	{
		// Tints the portrait and its frame black.
		goHeroIcon.GetComponent<UI2DSprite>().color = new Color(0,0,0,255);
		transform.Find("bgIcon").GetComponent<UI2DSprite>().color = new Color(0,0,0,255);
	}

	//在备战界面后要隐藏掉一些子模块
	public void hideDefault()
	{
		// Hides the parts that Default turns on, except the strengthening badge.
		goHeroIcon.SetActive(false);
		goHeroStar.gameObject.SetActive(false);
		goHeroAdvance.SetActive(false);
		goHeroLevel.SetActive(false);
	}

	public void SetGrayHeroByEvent() 
	{
		// Acts only while the state machine is in fightStart and the pending fight's battleType is
		// 3. In that case, a hero whose configured type is missing from allowedSoulTypes is
		// blacked out and has its collider closed.
		if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.fightStart.ToString())
			return;
		if (DataPool.shareFightData.readyFightModel.battleType == 3) 
		{
			ConfigHeroVo heroCfg = null;
			if (cacheSoul != null)
				heroCfg = StaticDataPool.configHeroPool.GetConfigHeroVo (cacheSoul.soulId);
			else if (matrixUnit != null)
				heroCfg = StaticDataPool.configHeroPool.GetConfigHeroVo (matrixUnit.soulId);

			if (heroCfg != null) 
			{
				if (!DataPool.shareFightData.readyFightModel.allowedSoulTypes.Contains (heroCfg.type)) 
				{
					GameTools.SetHeroIconBlack (transform.gameObject);
					GameTools.SetCloseBoxCollider (transform.gameObject, false);
				}
			}
		}
	}
}
