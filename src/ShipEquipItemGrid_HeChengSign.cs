/*
 * Ship-equipment cell that redraws itself from shared state: the selected id in ShipModel, whether
 * CanHeCheng allows it, and how many of this id ShipEquipPackage holds. While enabled, it redraws
 * on the selection-change signal and on event 2108, and a click asks ShipCtrl to select this id.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipEquipItemGrid_HeChengSign : ShipEquipItemGrid {

	public GameObject canGroupSign;//合成
	public UILabel numText;

	#region MyRegion

	/// <summary>
	/// Adding here and removing in OnDisable keeps inactive cells from redrawing and stops handlers
	/// from piling up across enable cycles.
	/// </summary>
	public void OnEnable(){

		Messenger.AddListener (NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal.ToString (), InitView);
		GameMain.Instance.evt.AddListener (2108, Response_MakeShipEquip);

	}

	public void OnDisable(){
		Messenger.RemoveListener (NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal.ToString (), InitView);
		GameMain.Instance.evt.RemoveListener (2108, Response_MakeShipEquip);

	}

	void Response_MakeShipEquip(object obj){
		InitView ();
	}

	void Start(){
		UIEventListener.Get (gameObject).onClick += HandleClick;
	}

	public void HandleClick(GameObject btn){
		ShipCtrl.Instance.ChangeCurSubShowEquipType_SelectEquip (this.shipEquipId);
	}
	#endregion

	/// <summary>
	/// Replaces the base InitView rather than calling it, and sets the selection mark from
	/// ShipModel instead of always clearing it.
	/// </summary>
	public override void InitView(){

		GameTools.ShowShipEquipIcon (icon,shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquipId);


		if (ShipModel.Instance.curZhiZaoSelectShipEquipId == this.shipEquipId) {
			SetChose (true);
		} else {
			SetChose (false);
		}

		canGroupSign.SetActive (ShipModel.Instance.CanHeCheng (shipEquipId)); //可合成
		
		List<ShipEquip> shipEquipList = ShipEquipPackage.Instance.getCountByShipEquipId (shipEquipId);
		numText.gameObject.SetActive(shipEquipList.Count > 0? true : false);
		if (shipEquipList.Count > 0)
			numText.text = GameTools.GetErrCodeText(3041,new string[]{shipEquipList.Count.ToString()});


		// An owned count of zero also hides the count label and tints the icon black.
		icon.color = shipEquipList.Count > 0 ? Color.white : Color.black;
	}

}
