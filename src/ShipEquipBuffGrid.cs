/*
 * Shows the buff of a ship equipment slot as an icon plus a strength label, and opens a shared
 * buff tip on click. InitModel stores a ship id and a slot, then InitView reads the first buff id
 * of the slot's equipment, looks up its strength in the buff config and turns the icon black when
 * the strength is zero. A click with no slot or zero strength shows a tip text instead. Otherwise
 * the buff list and type are written into the ShipModel singleton before the tip panel is shown,
 * and that panel reads them from there.
 */
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using UnityEngine;

public class ShipEquipBuffGrid : DragItemPanel
{

    public long shipDbid;
    public ShipEquipSlot shipEquipSlot;
    public UI2DSprite icon;
    public UILabel strength;

    /// <summary>
    /// Strength of the shown buff; it stays 0 when no slot was given, which OnClick treats as
    /// nothing to show.
    /// </summary>
    int nLevel = 0;


    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        shipDbid = (long)args[0];
        shipEquipSlot = (ShipEquipSlot)args[1];
        InitView();
    }

    public void OnClick()
    {
        if (null == shipEquipSlot || nLevel == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3193), 0.0f, false);
        }
        else
            ShowBuffTip();
    }

    void ShowBuffTip()
    {
        Singleton<ShipModel>.Instance.buffList = shipEquipSlot.shipEquip.vo.ShipEquipBuffList;
        Singleton<ShipModel>.Instance.shipBuffType = shipEquipSlot.shipEquip.vo.ShipEquip_BuffType;
        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipBuffTipPanel].Show();
    }

    private void InitView()
    {
        icon.gameObject.SetActive(false);
        strength.gameObject.SetActive(false);
        if (null != shipEquipSlot)
        {
            List<System.Int32> ShipEquipBuffList = shipEquipSlot.shipEquip.vo.ShipEquipBuffList;
            // Only the first buff id is shown; an empty list throws here.
            int buffId = ShipEquipBuffList[0];

            icon.gameObject.SetActive(true);
            GameTools.ShowMotherShipEquipBuffIconById(icon, buffId);
            nLevel = 0;
            icon.color = Color.white;
            strength.gameObject.SetActive(true);
            cfg_ship_buff tps = StaticDataPool.configShipBuffPool._datapool[buffId];
            // The config strength is a string parsed as an int: "5" gives nLevel 5 and a label
            // built from text 501 with "5".
            nLevel += int.Parse(tps.strength);
            strength.text = GameTools.GetErrCodeText(501, nLevel.ToString());
            if (nLevel == 0)
            {
                icon.color = Color.black;
                strength.gameObject.SetActive(false);
            }

        }
    }

    public void showRentShipEquipBuff(ShipBuffType buffType)
    {
        // Shows a category icon in black with no strength, apart from whatever slot is stored.
        icon.color = Color.black;
        strength.gameObject.SetActive(false);
        GameTools.ShowMoterShipEquipBuffSortIcon(icon, buffType);
    }

}
