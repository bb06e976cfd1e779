/*
 * Draws one row of the accumulative recharge list from an accumulativeRechargeInfo built by
 * accumulativeRechargePanel. InitView sets the title and remaining amount from text entries 2027
 * and 2028, shows the recharge, claim or claimed object by state, and fills the reward grid. The
 * claim button stores the entry on the LimitRewardPanel component of the LimitRecharge panel, then
 * sends the claim request for the entry id.
 */
using UnityEngine;

public class accumulativeRechargeItem : DragItemPanel
{
    public accumulativeRechargeInfo model;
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
    /// Expects the object built by the panel; any other type throws InvalidCastException at the
    /// cast.
    /// </summary>
    public override void InitModel(object curargs)
    {
        model = (accumulativeRechargeInfo)curargs;
        InitView();
    }

    public void BtnClick(GameObject goObj)
    {
        string goName = goObj.name;
        switch ( goName)
        {
            // The recharge and claim buttons are told apart by their GameObject names, so renaming
            // either object breaks its click.
            case "goRechargeBtn":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
            case "getBtn":
                // The entry is set as currentVo before the request is sent, so that panel can tell
                // which entry was claimed.
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].mRoot.GetComponent<LimitRewardPanel>().currentVo = model.unit;
                Core.GGameMsgProcess.GetInstance().SendRechargeGiftItemMessage(model.unit.id);
                break;
        }
    }

    public void InitView()
    {
        nameLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2027), model.unit.cost.ToString());
        // The amount still to recharge, floored at 0. For example, cost 300 with 120 charged gives
        // 180, and 400 charged gives 0.
        float needMore = model.unit.cost - model.alreadyCharge > 0 ? model.unit.cost - model.alreadyCharge : 0;
        // Each state activates exactly one of the three button objects. The remaining-amount label
        // is written only while the entry cannot yet be claimed, and it is hidden in the other two
        // states.
        switch (model.state)
        {
            case accumulativeRechargeInfo.AccumulativeRechargeState.CANNOT_GET:
                numLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2028), needMore.ToString()); ;
                goCharge.SetActive(true);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            case accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET:
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(true);
                alreadyGet.SetActive(false);
                break;
            case accumulativeRechargeInfo.AccumulativeRechargeState.ALREADY_GET:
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
        // Gold and diamond are copied directly. Item slots 1 to 5 become type 0 drops and equip
        // slots 1 and 2 become type 3 drops; slots with id 0 are skipped and negative counts are
        // shown as 0.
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

        // The grid lists the drops in slot order after gold and diamond.
        GameTools.ShowCommonReward(grid, commonReward);
    }
}
