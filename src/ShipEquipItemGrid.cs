/*
 * Shows one ship-equipment icon with its quality frame; InitModel takes the id from the first
 * entry of an object[], and InitView, which subclasses override, redraws and clears the selection
 * mark.
 */
using UnityEngine;

public class ShipEquipItemGrid : DragItemPanel
{
	public int shipEquipId;
	public UI2DSprite icon;
    public UI2DSprite quality;

    public override void InitModel(object curargs)
	{
		object[] objs = (object[])curargs;		
		shipEquipId = (int)objs[0];
		InitView();
	}

	public virtual void InitView() {
		GameTools.ShowShipEquipIcon (icon,shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquipId);
        SetChose (false);
	}

    /// <summary>
    /// 选中效果
    /// </summary>
    [Header("选中效果")]
    public GameObject choseFx;

    /// <summary>
    /// InitView calls this with false, so a plain redraw always ends unselected.
    /// </summary>
    public void SetChose (bool isShow) {

		choseFx.gameObject.SetActive (isShow);

	}

}
