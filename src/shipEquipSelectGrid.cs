/*
 * Shows one selectable ship equipment: either a single item by database id (shipEquipId 0) or a
 * stack of all owned items with the same equipment id. The grid highlights itself when
 * ShipModel.zhuangPei_shipEquipDbid matches its item or any item in its stack. While enabled, it
 * redraws on each selection-change message. Clicking writes the chosen database id into that model
 * field and refreshes the equipment use panel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;

public class shipEquipSelectGrid : DragItemPanel
{

    public UI2DSprite icon;
    public UI2DSprite quality;
    public long shipEquipDbid;
    public int shipEquipId;
    public GameObject choseFx;
    public UILabel labNumShipEquip;

    private List<ShipEquip> listShipEquip;

    void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal.ToString(), InitView);
    }


    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal.ToString(), InitView);
    }


    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        shipEquipDbid = (long)args[0];
        shipEquipId = (int)args[1];

        // The stack list is filled only for nonzero ids, and InitView and OnBtnClick read it only
        // in that case.
        if (shipEquipId != 0)
            listShipEquip = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(shipEquipId);

        InitView();
    }

    private void InitView()
    {
        // Icon and quality come from the item at shipEquipDbid, for a stack as well as for a
        // single item.
        var shipEquip = Singleton<ShipEquipPackage>.Instance.GetByDBID(shipEquipDbid);
        GameTools.ShowShipEquipIcon(icon, shipEquip.shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquip.shipEquipId);
        choseFx.gameObject.SetActive(false);

        if (shipEquipId == 0)
        {
            labNumShipEquip.text = GameTools.GetErrCodeText(3040);
            if (Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid == shipEquipDbid)
                choseFx.gameObject.SetActive(true);
        }
        else
        {
            // The label shows the stack size through text 3041; a stack of 3 items passes "3".
            labNumShipEquip.text = GameTools.GetErrCodeText(3041, listShipEquip.Count.ToString());
            for (int i = 0; i < listShipEquip.Count; i++)
            {
                if (Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid == listShipEquip[i].shipEquipDbId)
                {
                    choseFx.gameObject.SetActive(true);

                }
            }
        }

    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnBtnClick;
    }
    public void OnBtnClick(GameObject btn)
    {
        if (shipEquipId == 0)
            Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = shipEquipDbid;
        else
        {
            // A stack selects its first item; an empty stack leaves the selection unchanged.
            if (listShipEquip.Count > 0)
                Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = listShipEquip[0].shipEquipDbId;
        }
        // OpenPanelID is called again to reach the component, and the panel is refreshed only when
        // the first call returns a root.
        if (GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel).mRoot)
        {
            ShipEquipChangeUsePanel panel = GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel).mRoot.GetComponent<ShipEquipChangeUsePanel>();
            panel.ShowShipEquipInfo();
        }
    }
}
