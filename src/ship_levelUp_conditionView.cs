/*
 * Shows a ship's level-up preview: current against next-level stats and space, the gold cost, and
 * up to three required items with owned against needed counts. The view is drawn in Start and
 * again when server event 2105 arrives, followed by tip 8150; that listener is active only while
 * the component is enabled. At the level cap the next values repeat the current ones. The confirm
 * button checks ShipModel's update lock and the cap before asking ShipCtrl to level the ship.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.lorlatra.battlemodule;

public class ship_levelUp_conditionView : MonoBehaviour {

    public UILabel gold_compare;
    public BoxItemGrid[] condition_items;
    public UILabel[] suoPian_compare;

    public  UILabel shipName;
    public UILabel oldLevel;
    public UILabel newLevel;

    public UILabel oldAtkShipPower;
    public UILabel newAtkShipPower;
    public UILabel oldAtkPower;
    public UILabel newAtkPower;
    public UILabel oldECM;
    public UILabel newECM;
    public UILabel oldResistECM;
    public UILabel newResistECM;
    public UILabel oldRecover;
    public UILabel newRecover;
    public UILabel oldSpace;
    public UILabel newSpace;

    public GameObject quitBtn;
    public GameObject sureBtn;

    public UITexture spr2DShip;

    public GameObject letfBtn;

    public GameObject rightbtn;


    #region for android
    private void OnEnable()
    {
        GameMain.Instance.evt.AddListener(2105, resp_UpdateShip);
    }

    private void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2105, resp_UpdateShip);
    }
    #endregion

    void resp_UpdateShip(System.Object obj)
    {
        InitView();
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8150));
    }

    void Start()
    {
        // Handlers are assigned with = rather than +=, which replaces any delegate already on
        // these buttons, so OnClick becomes their only click handler.
        UIEventListener.Get(quitBtn).onClick = OnClick;
        UIEventListener.Get(sureBtn).onClick = OnClick;
        UIEventListener.Get(letfBtn).onClick = this.OnClick;
        UIEventListener.Get(rightbtn).onClick = this.OnClick;
        InitView();
    }

    void InitView()
    {
        // Stats come from the ship found by defaultShipDBid, while the cost list below uses
        // curSelectShip's id and level.
        Ship nextShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);

        GameTools.ShowMotherShipPicIcon(spr2DShip, nextShip.shipId);

        shipName.text = nextShip.vo.name;
        oldLevel.text = nextShip.level.ToString();
        // At the cap the new level shows the text for code 511 instead of level + 1, and each new
        // stat below repeats the current value instead of reading the nextLevel property.
        newLevel.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? GameTools.GetErrCodeText(511, new string[] { }) : (nextShip.level + 1).ToString();

        oldAtkShipPower.text = nextShip.AtkShipPower.ToString();
        newAtkShipPower.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? nextShip.AtkShipPower.ToString() : nextShip.nextLevelAtkShipPower.ToString();

        oldAtkPower.text = nextShip.AtkPower.ToString();
        newAtkPower.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? nextShip.AtkPower.ToString() : nextShip.nextLevelAtkPower.ToString();

        oldECM.text = nextShip.ECM.ToString();
        newECM.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? nextShip.ECM.ToString() : nextShip.nextLevelECM.ToString();

        oldResistECM.text = nextShip.ResistECM.ToString();
        newResistECM.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? nextShip.ResistECM.ToString() : nextShip.nextLevelResistECM.ToString();

        oldRecover.text = nextShip.Recover.ToString();
        newRecover.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? nextShip.Recover.ToString() : nextShip.nextLevelRecover.ToString();

        oldSpace.text = nextShip.AllCanUseSpace.ToString();
        newSpace.text = (nextShip.level == SystemDataContant.curMaxShipLevel) ? nextShip.AllCanUseSpace.ToString() : nextShip.nextLevelAllCanUseSpace.ToString();



        // The list is read by position. items[0][1] is the gold amount and items[1][0] is a bool
        // that is true when the gold is met. items[4], items[6] and items[8] are the three item
        // requirements, each holding an ItemDrop at [1], so the list needs at least nine entries.
        List<object[]> items = Singleton<ShipModel>.Instance.GetUpdateItems(Singleton<ShipModel>.Instance.curSelectShip.shipId, Singleton<ShipModel>.Instance.curSelectShip.level);
        int value = (int)items[0][1];
        // Unmet gold shows the amount in red markup; met gold is shown plain.
        if(((bool)items[1][0]))
            gold_compare.text = value.ToString();
        else
            gold_compare.text = FixTool.GetArrStringToString(new string[] { "[ff0000]", value.ToString(), "[-]" });     
        for (int i = 0; i < 3; i++)
        {
            condition_items[i].gameObject.SetActive(false);
            suoPian_compare[i].gameObject.SetActive(false);
            // (i + 2) * 2 gives 4, 6 and 8 for i = 0, 1 and 2; an itemId of 0 or less leaves that
            // row hidden.
            int itemId = ((com.torlebex.xxjn.proto.ItemDrop)items[(i + 2) * 2][1]).itemId;
            if (itemId > 0)
            { 
                condition_items[i].gameObject.SetActive(true);
                suoPian_compare[i].gameObject.SetActive(true);
                condition_items[i].InitModel(items[(i + 2) * 2]);
                // The owned count is the num of the first stack DataPool returns for the id, or 0
                // when there is none; for example, owning 3 of 5 renders a red 3 followed by /5.
                int currentNum = Singleton<DataPool>.Instance.getItemsById(itemId).Count > 0 ? Singleton<DataPool>.Instance.getItemsById(itemId)[0].num : 0;
                int requirenum = ((com.torlebex.xxjn.proto.ItemDrop)items[(i + 2) * 2][1]).num;
                suoPian_compare[i].text = (currentNum < requirenum ? "[ff0000]" : "[ffffff]") + currentNum + "[-]/" + requirenum;
            }
        }
    }
    public void OnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "quitBtn":
                    Singleton<ShipCtrl>.Instance.CloseShipLevelUpPanel();
                break;
            case "sureBtn":
                bool isLock = Singleton<ShipModel>.Instance.IsLockUpdate(Singleton<ShipModel>.Instance.curSelectShip.shipId, Singleton<ShipModel>.Instance.curSelectShip.level);
                // A locked update shows tip 94; otherwise a ship below the cap sends the level-up
                // request, and a ship at the cap gets tip 2143.
                if (isLock == true)
                {
                    GameTools.CreateTip(94);
                }
                else
                {
                    if (Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid).level < SystemDataContant.curMaxShipLevel)
                        Singleton<ShipCtrl>.Instance.AskShipUpdateLevel();
                    else
                        GameTools.CreateTip(2143);
                }
                break;
            // These two names are matched but trigger no action.
            case "jiantouL":

                break;

            case "jiantouR":
                break;
        }
    }
}
