/*
 * Shows a ship's picture from the Ship passed as args[0], keeping its database id and ship id on
 * public fields.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ShipShowGrid : DragItemPanel
{

    public UITexture icon;
    public long shipDBId;
    public int shipId;

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        Ship mShip = (Ship)args[0];
        shipDBId = mShip.dbId;
        shipId = mShip.shipId;
        InitView();
    }

    void InitView()
    {
        GameTools.ShowMotherShipPicIcon(icon, shipId);
    }
}
