/*
 * Draws one row of the diamond accumulative recharge list. InitModel receives an
 * accumulativeRechargeDiamondInfo built by accumulativeRechargeDiamondPanel, and InitView sets the
 * title and remaining amount, then shows one of three buttons by state and lists the entry's
 * rewards. Clicking the claim button stores the entry on the open diamond panel as currentVo,
 * which that panel's showRewardTip reads, and then sends the claim request for the entry id.
 */
using UnityEngine;

public class accumulativeRechargeDiamondItem : DragItemPanel
{
    public accumulativeRechargeDiamondInfo model;
    public UILabel nameLab;
    public UILabel numLab;
    public GameObject goCharge;
    public GameObject get;
    public GameObject alreadyGet;
    public UIGrid grid;

    void Start()
    {
        UIEventListener.Get(goCharge).onClick += BtnClick;
        UIEventListener.Get(get).onClick += BtnClick;
    }

    /// <summary>
    /// Expects the object built by the panel; passing any other type throws InvalidCastException at
    /// the cast.
    /// </summary>
    public override void InitModel(object curargs)
    {
        model = (accumulativeRechargeDiamondInfo)curargs;
        InitView();
    }

    public void BtnClick(GameObject goObj)
    {
        string goName = goObj.name;
        switch ( goName)
        {
            // Both the recharge button and the claim button are routed here by their GameObject
            // names, so renaming either object in the scene stops its click from doing anything.
            case "goRechargeBtn":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
            case "getBtn":
                // Set before the request is sent, so the panel knows which entry's rewards to show
                // once the claim is done.
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].mRoot.GetComponent<accumulativeRechargeDiamondPanel>().currentVo = model.unit;
                Core.GGameMsgProcess.GetInstance().SendRechargeGiftItemDiamondMessage(model.unit.id);
                break;
        }
    }

    public void InitView()
    {
        nameLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3234), model.unit.cost.ToString());
        // The amount still to recharge, floored at 0. For example, cost 100 with 30 charged gives
        // 70; with 120 charged it gives 0.
        float needMore = model.unit.cost - model.alreadyCharge > 0 ? model.unit.cost - model.alreadyCharge : 0;
        // Exactly one of the recharge, claim and claimed objects is made active in each state. The
        // remaining-amount label keeps its text only while the entry cannot yet be claimed.
        switch (model.state)
        {
            case accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CANNOT_GET:
                numLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3235), needMore.ToString()); ;
                goCharge.SetActive(true);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            case accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CAN_GET_NO_GET:
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(true);
                alreadyGet.SetActive(false);
                break;
            case accumulativeRechargeDiamondInfo.AccumulativeRechargeState.ALREADY_GET:
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(false);
                alreadyGet.SetActive(true);
                break;
        }

        showRewardList();
    }


    public void showRewardList()
    {
        // Gold and diamond are copied as they are. Up to five items (type 0) and two equips (type
        // 3) are added, and a slot whose id is 0 is skipped. A negative count becomes 0, so item_2
        // = 7 with item_num_2 = -1 gives a drop of item 7 with count 0.
        com.torlebex.xxjn.proto.CommonReward commonReward = new com.torlebex.xxjn.proto.CommonReward();
        commonReward.gold = model.unit.gold;
        commonReward.diamond = model.unit.diamond;

        if (model.unit.item_1 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_1,
                num = model.unit.item_num_1 < 0 ? 0 : model.unit.item_num_1
            });

        if (model.unit.item_2 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_2,
                num = model.unit.item_num_2 < 0 ? 0 : model.unit.item_num_2
            });

        if (model.unit.item_3 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_3,
                num = model.unit.item_num_3 < 0 ? 0 : model.unit.item_num_3
            });

        if (model.unit.item_4 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_4,
                num = model.unit.item_num_4 < 0 ? 0 : model.unit.item_num_4
            });

        if (model.unit.item_5 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_5,
                num = model.unit.item_num_5 < 0 ? 0 : model.unit.item_num_5
            });

        if (model.unit.equip_1 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 3,
                itemId = model.unit.equip_1,
                num = model.unit.equip_num_1 < 0 ? 0 : model.unit.equip_num_1
            });

        if (model.unit.equip_2 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 3,
                itemId = model.unit.equip_2,
                num = model.unit.equip_num_2 < 0 ? 0 : model.unit.equip_num_2
            });

        // The grid is filled from the assembled reward, in slot order: items 1 to 5, then equips 1
        // and 2.
        GameTools.ShowCommonReward(grid, commonReward);
    }
}
