/*
 * Links a server equipment record to its config row by shipEquipId. spaceUpNum returns
 * effect1_number when effect1_type is 27, and 0 otherwise.
 */
using UnityEngine;

public	class ShipEquip
{
    /// <summary>
    /// server side data
    /// </summary>
    public long shipEquipDbId;
    public long ownerId;
    public int shipEquipId;

    public CfgShipEquipVo vo
    {
        get
        {
            return StaticDataPool.configShipEquipPool._datapool[shipEquipId];
        }
    }

    /// <summary>
    /// 舰船装备增加的舰船承担空间
    /// </summary>
    public int spaceUpNum
    {
        get
        {
            var number = 0;
            if (this.vo.effect1_type == 27)
            {
                number += this.vo.effect1_number;
            }
            return number;
        }
    }
}
