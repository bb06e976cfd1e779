/*
 * A grid item that ignores its init argument and closes through the base class.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ShipEquipGrid : DragItemPanel
{
    public override void InitModel(object curargs)
    {
        
    }
    public override void Close()
    {
        base.Close();
    }
}
