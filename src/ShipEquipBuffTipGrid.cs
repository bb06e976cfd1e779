/*
 * Fills one row of the buff tip for a buff id: its icon, a strength text from the buff config, and
 * the effect description of the equipment that carries that buff.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ShipEquipBuffTipGrid : DragItemPanel
{

    public int id;
    public UI2DSprite icon;
    public UILabel strength;
    public UILabel desc;


    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        id = (int)args[0];
        InitView();
    }

    public void InitView()
    {
        GameTools.ShowMotherShipEquipBuffIconById(icon, id);
        cfg_ship_buff tps = StaticDataPool.configShipBuffPool._datapool[id];
        strength.text = GameTools.GetErrCodeText(501, tps.strength);
        CfgShipEquipVo cfgShipEquipVo = StaticDataPool.configShipEquipPool.GetCfgShipEquipVoByBuffId(id);
        // The description keeps its previous text when no equipment config matches the buff id.
        if (cfgShipEquipVo != null)
        {
            desc.text = cfgShipEquipVo.effect1_type_desc;
        }
    }

}
