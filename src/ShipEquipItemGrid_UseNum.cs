/*
 * Shows a ship-equipment ingredient with its owned and required counts; InitModel reads id and num
 * from a CfgShipEquipVo.ComEquipItem, and the btn collider's click opens that id through
 * ShipCtrl.ClickSwitchHeChengPanel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipEquipItemGrid_UseNum : ShipEquipItemGrid {

	public int requireNum;
	public UILabel curNumShow;

	public Collider btn;

	#region MyRegion

	public override void InitModel(object curargs)
	{
		object[] objs = (object[])curargs;
		shipEquipId = ((CfgShipEquipVo.ComEquipItem)objs[0]).id;
		requireNum	= ((CfgShipEquipVo.ComEquipItem)objs[0]).num;
		InitView();
	}

	void Start(){

		UIEventListener.Get (btn.gameObject).onClick += OnBtnClick;
	}

	public void OnBtnClick(GameObject btn){
		ShipCtrl.Instance.ClickSwitchHeChengPanel (shipEquipId);
	}
	#endregion

	public override void InitView(){

		GameTools.ShowShipEquipIcon (icon,shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquipId);

		List<ShipEquip> shipEquipList = ShipEquipPackage.Instance.getCountByShipEquipId (shipEquipId);
		// The count uses colour tags: owning 2 of 3 required gives "[ff0000]2[-]/3" in red, and
		// owning 3 or more gives the green form.
		bool isOk = shipEquipList.Count >= requireNum;

		if (isOk) {
			curNumShow.text = "[00ff00]"+shipEquipList.Count+"[-]/"+requireNum;
		} else {
			curNumShow.text = "[ff0000]"+shipEquipList.Count+"[-]/"+requireNum;
		}

		SetChose (false);
	}


}
