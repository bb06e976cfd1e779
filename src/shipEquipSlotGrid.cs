/*
 * Draws one equipment slot of the ship chosen by ShipModel.zhuangPei_shipId and handles clicks on
 * it. InitModel takes the slot index, and InitView first sets the red dot through ShowRuby, then
 * shows a lock, an empty slot or the fitted equipment with its energy and space texts. If ShipMgr
 * has no such ship, CreateCurSelectShipEquipSlotIndex builds a temporary Ship holding only this
 * slot from config, while clicks still require an owned ship.
 */
using UnityEngine;
using System.Collections.Generic;

public class shipEquipSlotGrid : DragItemPanel {

	public int index;

	public GameObject closeSign;
	public GameObject nullEquip;
	public UI2DSprite icon;
	public UI2DSprite equipQuality;

	public ship_zhuangpei_panel parent;

	public UILabel equipLabel;
	public UILabel energyRevertLabel;
	public UILabel spaceLabel;

	public GameObject ruby;

	public GameObject[] bgimg;

	#region MyRegion

	void Start () {
		// Assignment replaces any onClick handler already on this object's listener rather than
		// adding to it.
		UIEventListener.Get (gameObject).onClick = HandleClick;
	}
	#endregion

	#region 代理

	public override void InitModel (object curargs)
	{
		object[] objs = (object[])curargs;
		index = (int)objs [0];
		InitView ();
	}

	#endregion

	void InitView(){

		ShowRuby ();

		energyRevertLabel.gameObject.SetActive (false);
		spaceLabel.gameObject.SetActive (false);
		Ship ship = ShipMgr.Instance.GetByShipId (ShipModel.Instance.zhuangPei_shipId);
        // A ship not in ShipMgr is drawn from config, so this slot takes its lock state and type
        // from CfgShipVo.
        if (ship == null) ship = CreateCurSelectShipEquipSlotIndex();
		ShipEquipSlot shipEquipSlot = ship.equip_slots[index];

		if (shipEquipSlot.isLock) {
			closeSign.gameObject.SetActive (true);
			icon.gameObject.SetActive (false);
			equipQuality.gameObject.SetActive (false);
			closeSign.transform.parent.gameObject.SetActive (false);
			nullEquip.SetActive (false);
		} else {
			closeSign.gameObject.SetActive (false);
			nullEquip.SetActive (false);
			closeSign.transform.parent.gameObject.SetActive (true);

			if (shipEquipSlot.shipEquip != null) {
				closeSign.gameObject.SetActive (true);
				icon.gameObject.SetActive (true);
				equipLabel.gameObject.SetActive (false);
				equipQuality.gameObject.SetActive (true);
				GameTools.ShowShipEquipIcon (icon, shipEquipSlot.shipEquip.shipEquipId);
				GameTools.ShowShipEquipQualityIcon (equipQuality, shipEquipSlot.shipEquip.shipEquipId);

				string str="";
				// Energy text: a non-zero energy_use shows as "-N" (5 gives "-5"); otherwise
				// effect1_number is shown.
				if (shipEquipSlot.shipEquip.vo.energy_use != 0) {
					str = FixTool.GetArrStringToString(new string[]{"-",shipEquipSlot.shipEquip.vo.energy_use.ToString()});
				} else {
					str = shipEquipSlot.shipEquip.vo.effect1_number.ToString ();
				}
				energyRevertLabel.text=GameTools.GetErrCodeText(3078,new string[]{str});

				// Space text uses code 3079 with space when it is non-zero, else code 3081 with
				// effect1_number.
				if (shipEquipSlot.shipEquip.vo.space != 0) {
					spaceLabel.text=GameTools.GetErrCodeText(3079,new string[]{shipEquipSlot.shipEquip.vo.space.ToString()});
				} else {
					spaceLabel.text=GameTools.GetErrCodeText(3081,new string[]{shipEquipSlot.shipEquip.vo.effect1_number.ToString()});
				}

				energyRevertLabel.gameObject.SetActive (true);
				spaceLabel.gameObject.SetActive (true);

			} else {
				nullEquip.SetActive (true);
				icon.gameObject.SetActive (false);
				equipLabel.gameObject.SetActive (true);
				equipQuality.gameObject.SetActive (false);
                // Clearing the sprite keeps a previously fitted item's image from showing on this
                // now empty slot.
                icon.sprite2D = null;
			}

            // Text codes from 3052 follow the slot type, so type 1 gives 3052 and type 3 gives
            // 3054; bgimg is indexed the same way, type minus one, and only that one background
            // stays active.
            equipLabel.text = GameTools.GetErrCodeText((int)shipEquipSlot.shipEquipType - 1 + 3052);

            for (int i = 0; i < bgimg.Length; i++)
            {
                bgimg[i].SetActive(false);
            }
            bgimg[(int)shipEquipSlot.shipEquipType - 1].SetActive(true);
		}


	}

	/// <summary>
	/// Needs a ship owned in ShipMgr; otherwise it shows tip 3039 and stops.
	/// </summary>
	public void HandleClick(GameObject btn){
		Ship ship = ShipMgr.Instance.GetByShipId (ShipModel.Instance.zhuangPei_shipId);

        if (ship == null) {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3039), 0, false);
            return;
        }

		ShipEquipSlot shipEquipSlot = ship.equip_slots[index];
		List<ShipEquip> backList = shipEquipSlot.backList;
		// Opens the list when the slot has fitted equipment or candidates in backList, passing the
		// fitted item's db id first, else the first candidate's; with neither it shows tip 8131.
		if( backList.Count > 0 ||  shipEquipSlot.shipEquip != null ){
			ShipCtrl.Instance.ShowBackEquipList(this.parent,index,shipEquipSlot.shipEquip!=null?shipEquipSlot.shipEquip.shipEquipDbId:backList[0].shipEquipDbId);

		}else{
			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8131),0,false);
		}

	}

    /// <summary>
    /// Builds a new Ship and fills only equip_slots[index] from config: state 0 means locked, and
    /// any other state is cast to ShipEquipType.
    /// </summary>
    public Ship CreateCurSelectShipEquipSlotIndex()
    {
		CfgShipVo cfgShipVo = StaticDataPool.configShipPool.GetConfigShipVo (ShipModel.Instance.zhuangPei_shipId);
		ShipEquipSlot shipEquipSlot = new ShipEquipSlot ();

		int state = cfgShipVo.GetEquipSlotState (index);
		shipEquipSlot.isLock = (state == 0) ? true : false;
		if (!shipEquipSlot.isLock) {
			shipEquipSlot.shipEquipType = (ShipEquipType)state;
		}
        Ship ship = new Ship();
        ship.equip_slots[index] = shipEquipSlot;

        return ship;
    }

	/// <summary>
	/// 正在镶嵌的槽上显示红点
	/// </summary>
	void ShowRuby(){

		// The dot shows only on an unlocked, empty slot with entries in backList; without an owned
		// ship it stays hidden, because the config-built ship is not used here.
		Ship ship = ShipMgr.Instance.GetByShipId (ShipModel.Instance.zhuangPei_shipId);
        if (ship == null) {
            ruby.SetActive(false);
            return;
        }

		ShipEquipSlot shipEquipSlot = ship.equip_slots[index];
		List<ShipEquip> backList = shipEquipSlot.backList;

		if (shipEquipSlot.isLock)
			ruby.SetActive (false);
		else {
			if (backList.Count > 0 && shipEquipSlot.shipEquip == null) {
				ruby.SetActive (true);
			} else {
				ruby.SetActive (false);
			}
		}

	}
}
