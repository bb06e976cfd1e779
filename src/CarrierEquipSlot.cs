/*
 * Displays one carrier equipment slot from an argument pair. The first value is the slot state,
 * where 0 means locked and any other value is an equipment type. The second is the equipped item
 * id, where 0 means empty. InitModel stores both and redraws the lock sign, frame, icon and
 * quality sprite.
 */
using UnityEngine;

/// <summary>
/// 航母装备槽
/// </summary>
public class CarrierEquipSlot : DragItemPanel
{
    public int shipEquipId;

    //槽位状态（0为未开启，其余为装备类型）
    public int statue;

    public GameObject closeSign;

    public UISprite quality;

    public UI2DSprite icon;

    public UI2DSprite equipQuality;

    public override void InitModel(object curargs)
    {
        // args[0] is the slot state and args[1] the equipment id, and both must be boxed ints or
        // the casts throw.
        object[] args = (object[])curargs;
        shipEquipId = (int)args[1];
        statue = (int)args[0];
        InitView();
    }

    private void InitView()
    {
        bool isClosed = statue == 0;

        if (!isClosed)
        {
            // The nonzero state doubles as the ShipEquipType whose description supplies the frame
            // sprite name.
            ShipEquipType equipType = (ShipEquipType)statue;
            ShipEquipType_Desc desc = ShipEquipType_Desc.Get(equipType);
            quality.spriteName = desc.SpriteName;
        }

        if (isClosed)
        {
            closeSign.SetActive(true);
            icon.gameObject.SetActive(false);
            equipQuality.gameObject.SetActive(false);
        }
        else
        {
            closeSign.SetActive(false);
            if (shipEquipId != 0)
            {
                closeSign.SetActive(false);
                icon.gameObject.SetActive(true);
                equipQuality.gameObject.SetActive(true);
                GameTools.ShowShipEquipIcon(icon, shipEquipId);
                GameTools.ShowShipEquipQualityIcon(equipQuality, shipEquipId);
            }
            else
            {
                icon.gameObject.SetActive(false);
                equipQuality.gameObject.SetActive(false);
                // Clearing the sprite drops any icon left over from an earlier InitModel call on
                // this slot.
                icon.sprite2D = null;
            }
        }
    }
}
