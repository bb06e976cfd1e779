/*
 * Shows the fitting panel for the ship in ShipModel.zhuangPei_shipId: its equipment slots, used
 * versus available space, recover value and name. It warns with tweens when the recover value is
 * negative. It also defines the per-row payload and the row view that the crafting list spawns,
 * and each row signals its parent once its items exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;


public class ship_zhuangpei_panel : MonoBehaviour
{
	public shipEquipSlotGrid[] equipIcons;
	public UILabel space_compare;
	public UILabel lab_recover;
	public GameObject goEnergyTips;

	public List<TweenColor> recoverTweenColors;

	public UILabel labShipName;

	private Color colorLabel;

	/// <summary>
	/// A successful dress-equip request redraws the whole panel.
	/// </summary>
	private void OnEnable () {
		GameMain.Instance.evt.AddListener ((int)GameMain.Event.HttpRequestSucceed_DressShipEquip, Response_DressShipEquip);
	}
	private void OnDisable () {
		GameMain.Instance.evt.RemoveListener ((int)GameMain.Event.HttpRequestSucceed_DressShipEquip, Response_DressShipEquip);
	}

	public void Awake()
	{
        // The first tween's start colour is kept as the resting label colour, so the list needs at
        // least one entry before Awake.
        colorLabel = recoverTweenColors [0].from;
	}

	void Response_DressShipEquip(object obj)
	{
		InitView (true);
	}

	/// <summary>
	/// The needShow argument is not read. The energy warning runs 0.1s later through Invoke by
	/// method name.
	/// </summary>
	public void InitView(bool needShow) {
		ShowShipEquips ();
		ShowShipSpace ();
		Invoke ("ShowShipRecoverEnergyTips", 0.1f);
	}

    void ShowShipEquips() {
		for(int i=0;i<equipIcons.Length;i++) {
			shipEquipSlotGrid grid = equipIcons [i];
			// Each slot receives its index wrapped in an object array.
			grid.InitModel (new object[]{ i });
		}
	}

	void ShowShipSpace() {
		Ship zhuangPeiShip = Singleton<ShipMgr>.Instance.GetByShipId (Singleton<ShipModel>.Instance.zhuangPei_shipId);

		// A null ship means the id has no owned instance, so the space and recover rows are hidden
		// and only the config name is shown.
		if (zhuangPeiShip == null) {
			space_compare.parent.gameObject.SetActive (false);
			lab_recover.parent.gameObject.SetActive (false);
            var shipCfg = StaticDataPool.configShipPool.GetConfigShipVo(Singleton<ShipModel>.Instance.zhuangPei_shipId);
		    labShipName.text = shipCfg.name;
		} else {
			space_compare.parent.gameObject.SetActive (true);
			lab_recover.parent.gameObject.SetActive (true);

			int nowTotalSpace = zhuangPeiShip.AllEquip_SlotSpace;
			int allSpace = zhuangPeiShip.AllCanUseSpace;
			// Shown as used/total, for example 30 of 40 gives "30/40".
			space_compare.text = nowTotalSpace + "/" + allSpace;

			lab_recover.text = zhuangPeiShip.Recover.ToString ();

            labShipName.text = zhuangPeiShip.vo.name;
		}

	}

	void ShowShipRecoverEnergyTips() {
		Ship zhuangpeiShip = Singleton<ShipMgr>.Instance.GetByShipId (Singleton<ShipModel>.Instance.zhuangPei_shipId);
		// The warning plays when Recover is below zero; a missing ship counts as no warning.
		if (zhuangpeiShip != null && zhuangpeiShip.Recover < 0f) {
			ShowShipRecoverEnergyLabelTips (true);
			ShowShipRecoverEnergyShipTips (true);
			ShowShipRecoverEnergyShipRecoverTips (true);
		} else {
			ShowShipRecoverEnergyLabelTips (false);
			ShowShipRecoverEnergyShipTips (false);
			ShowShipRecoverEnergyShipRecoverTips (false);
		}
	}

	void ShowShipRecoverEnergyLabelTips(bool isPlayTweenAlpha) {
		goEnergyTips.SetActive (isPlayTweenAlpha);

		UILabel label = goEnergyTips.GetComponent<UILabel> ();
		if (label) {
			label.color = Color.red;
		}

		TweenAlpha tweenAlpha = goEnergyTips.GetComponent<TweenAlpha> ();
		if (tweenAlpha) {
			// Tweens are reset before being enabled, so each warning replays from the start.
			tweenAlpha.ResetToBeginning ();
			tweenAlpha.enabled = isPlayTweenAlpha;

			if (isPlayTweenAlpha) {
				tweenAlpha.PlayForward ();
			}
		}
		TweenPosition tweenPosition = goEnergyTips.GetComponent<TweenPosition> ();
		if (tweenPosition) {
			tweenPosition.ResetToBeginning ();
			tweenPosition.enabled = isPlayTweenAlpha;
			if (isPlayTweenAlpha)
				tweenPosition.PlayForward ();
		}
	}

	void ShowShipRecoverEnergyShipTips(bool isPlayTweenAlphaColor) {
		mMotherShipZhuangBeiPanel mothershipzhuangpeipanel= Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_zhuangBeiPanel] as mMotherShipZhuangBeiPanel;

		if(mothershipzhuangpeipanel != null && mothershipzhuangpeipanel.isVisable) {
			
			if (isPlayTweenAlphaColor) {
				// Only acts when warning and when the fitting panel is visible. It resets grids in
				// turn and stops at the grid for the current ship, which replays its colour tween.
				for (int i = 0; i < mothershipzhuangpeipanel.shipGrids.Count; i++) {
					ShipGrid shipgrid = mothershipzhuangpeipanel.shipGrids [i];
					shipgrid.tweenColor.enabled = false;
					shipgrid.tweenColor.ResetToBeginning ();
					if (shipgrid != null && shipgrid.shipId == Singleton<ShipModel>.Instance.zhuangPei_shipId) {
						shipgrid.tweenColor.enabled = true;
						shipgrid.tweenColor.PlayForward ();
						break;
					}
				}
			}
		}
	}

	void ShowShipRecoverEnergyShipRecoverTips(bool isPlayTweenColor) {

        // All recover tweens are stopped and their labels restored to the saved colour first, so
        // turning the warning off leaves no tinted labels.
        for (int i = 0; i < recoverTweenColors.Count; i++)
        {
            recoverTweenColors[i].enabled = false;
            recoverTweenColors[i].ResetToBeginning();

            UILabel label = recoverTweenColors[i].GetComponent<UILabel>();
            if (label)
            {
                label.color = colorLabel;
            }
        }

		if(isPlayTweenColor) {
            for (int i = 0; i < recoverTweenColors.Count; i++)
            {
                recoverTweenColors[i].enabled = true;
                recoverTweenColors[i].PlayForward();
            }
		}
	}
}

/// <summary>
/// Payload for one class row in the crafting list: the class id, its sorted configs, and the list
/// view to report back to.
/// </summary>
public class ShipEquipClassInfo
{
	public int shipEquipClassId;
	public List<CfgShipEquipVo> listCfgShipEquipVoByClassId;
	public ship_zhizao_equip_2dArrayView parent;
}

public class ShipEquipClass : DragItemPanel
{
	public ShipEquipClassInfo shipEquipClassInfo;
	public UIGrid grid;
	public UILabel labClassName;
	public UILabel labClassDes;
	Vector3 posClassName;
	Vector3 posGrid;

	/// <summary>
	/// The argument must be a ShipEquipClassInfo, and its config list is non-empty because the list
	/// view creates a group only when it adds a first item.
	/// </summary>
	public override void InitModel (object curargs)
	{
		InitDefaultPos ();

		shipEquipClassInfo = (ShipEquipClassInfo)curargs;
		InitView ();
	}

	void InitDefaultPos()
	{
		posClassName = labClassName.transform.localPosition;
		posGrid = grid.transform.localPosition;
	}

	public void InitView()
	{
		// Name and description come from the first config, so every config in a class is treated
		// as sharing them.
		labClassName.text = shipEquipClassInfo.listCfgShipEquipVoByClassId [0].classname;
		labClassDes.text = shipEquipClassInfo.listCfgShipEquipVoByClassId [0].classdes;

		ArrayList rs = new ArrayList ();
		for (int i = 0; i < shipEquipClassInfo.listCfgShipEquipVoByClassId.Count; i++) {
			rs.Add (new object[]{ shipEquipClassInfo.listCfgShipEquipVoByClassId [i].id});
		}
		string rsItemPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItem_HeCheng;
		// When this row's items finish spawning, the parent's classNum drops by one, which
		// triggers its table relayout.
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems_Reuse (grid, rs, rsItemPath, 1, null, () => {
            shipEquipClassInfo.parent.classNum -= 1;
		}));

	}
}
