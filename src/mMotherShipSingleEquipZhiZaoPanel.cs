/*
 * Closes the panel through ShipCtrl.CloseHeChengPanel when either view[2] or view[3] of the base
 * panel is clicked, and does nothing else.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class mMotherShipSingleEquipZhiZaoPanel : PanelUnit {

    public GameObject bG
    {
        get
        {
            return base.basePanel.view[2];
        }
    }
    public override void InitWidget()
    {
        UIEventListener.Get(bG).onClick += OnClick;
        UIEventListener.Get(base.basePanel.view[3]).onClick += this.OnClick;
    }

    public void OnClick(GameObject btn)
    {
        Singleton<ShipCtrl>.Instance.CloseHeChengPanel();
    }
}
