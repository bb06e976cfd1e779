/*
 * Shows one reward tier of the diamond daily recharge activity. InitModel stores the tier record,
 * and InitView then sets the cost label, shows either the recharge, claim or claimed marker
 * depending on the tier state, and fills the grid with the tier's rewards. The recharge button
 * opens the mall on its VIP page. The claim button records the tier on DailyRechargeDiamondPanel
 * and then sends the claim request for the tier's id.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class DailyRechargeItemDiamondPanel : DragItemPanel
{
    public dailyRechargeDiamondInfo model;
    public UILabel nameLab;
    public UILabel numLab;
    public GameObject goCharge;
    public GameObject get;
    public GameObject alreadyGet;
    public UIGrid grid;

    void Start()
    {
        // Both buttons share one handler, which tells them apart by GameObject name, so the
        // objects must be named "goRechargeBtn" and "getBtn".
        UIEventListener.Get(goCharge).onClick += BtnClick;
        UIEventListener.Get(get).onClick += BtnClick;
    }

    public override void InitModel(object curargs)
    {
        // The cast throws unless the argument is a dailyRechargeDiamondInfo.
        model = (dailyRechargeDiamondInfo)curargs;
        InitView();
    }

    public void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "goRechargeBtn":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
            case "getBtn":
                // The tier is stored on the parent panel before the request goes out, so that
                // panel knows which tier's rewards were just claimed.
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].
                    mRoot.GetComponent<DailyRechargeDiamondPanel>().currentVo = model.unit;
                GGameMsgProcess.GetInstance().SendGetDailyRechargeRewardDiamondPacket(model.unit.id);
                break;
        }
    }

    public void InitView()
    {
        nameLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3234), new string[] { model.unit.rmb_cost.ToString() });
        // Remaining amount, clamped at zero: a cost of 98 with 30 already charged gives 68, and
        // with 120 charged it gives 0.
        float leftcost = model.unit.rmb_cost - model.alreadyCharge > 0 ? model.unit.rmb_cost - model.alreadyCharge : 0;
        switch (model.state)
        {
            case dailyRechargeDiamondInfo.DailyRechargeState.CANNOT_GET:
                numLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3235), new string[] { leftcost.ToString() });
                goCharge.SetActive(true);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            case dailyRechargeDiamondInfo.DailyRechargeState.CAN_GET_NO_GET:
                // Only the not-reached state fills the remaining-amount label; the claimable and
                // claimed states hide it.
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(true);
                alreadyGet.SetActive(false);
                break;
            case dailyRechargeDiamondInfo.DailyRechargeState.ALREADY_GET:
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

        CommonReward reward = new CommonReward();
        reward.gold = model.unit.gold;
        reward.diamond = model.unit.diamond;
        // Gold and diamond are always copied, slots whose item id is 0 are skipped, and negative
        // counts are shown as 0.
        if (model.unit.item_1 != 0)
            reward.item.Add(new ItemDrop() { type = 0, itemId = model.unit.item_1, num = model.unit.item_num_1 < 0 ? 0 : model.unit.item_num_1 });
        if (model.unit.item_2 != 0)
            reward.item.Add(new ItemDrop() { type = 0, itemId = model.unit.item_2, num = model.unit.item_num_2 < 0 ? 0 : model.unit.item_num_2 });
        if (model.unit.item_3 != 0)
            reward.item.Add(new ItemDrop() { type = 0, itemId = model.unit.item_3, num = model.unit.item_num_3 < 0 ? 0 : model.unit.item_num_3 });
        if (model.unit.item_4 != 0)
            reward.item.Add(new ItemDrop() { type = 0, itemId = model.unit.item_4, num = model.unit.item_num_4 < 0 ? 0 : model.unit.item_num_4 });
        GameTools.ShowCommonReward(grid, reward);
    }
}
