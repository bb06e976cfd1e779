/*
 * Ship-equipment cell that also carries its position index from the second array entry: the arrow
 * shows for every index above 0, and a click passes the index to ShipCtrl.DragClickHeChengPanel.
 */
using UnityEngine;

public class ShipEquipItemGrid_Arrow : ShipEquipItemGrid {

	public int index;
	[Header ("箭头")]
	public GameObject arrow;

	#region MyRegion

	public override void InitModel(object curargs)
	{
		object[] objs = (object[])curargs;		
		shipEquipId = (int)objs[0];
		index = (int)objs[1];
		InitView();
	}

	/// <summary>
	/// The click handler is added once when the object starts, not on each InitModel.
	/// </summary>
	void Start(){

		UIEventListener.Get (gameObject).onClick += OnBtnClick;
	}

	public void OnBtnClick(GameObject btn){

		ShipCtrl.Instance.DragClickHeChengPanel (index);
	}

	#endregion

	public override void InitView(){

		base.InitView ();

		if (index > 0) {
			arrow.gameObject.SetActive (true);
		} else {
			arrow.gameObject.SetActive (false);
		}

	}

}
