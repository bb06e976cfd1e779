/*
 * Renders one tier of the daily recharge list from a dailyRechargeInfo, the record at the end of
 * this file that pairs a tier's config entry with the day's recharge total and a claim state.
 * InitView fills the cost label, shows the recharge button, claim button or claimed marker by
 * state, and lays out the rewards in the grid. The claim button hands the tier to
 * DailyRechargePanel before sending the claim request.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class DailyRechargeItemPanel : DragItemPanel {
    public dailyRechargeInfo model;
    public UILabel nameLab;
    public UILabel numLab;
    public GameObject goCharge;
    public GameObject get;
    public GameObject alreadyGet;
    public UIGrid grid;

    void Start()
    {
        // One handler serves both buttons and switches on the GameObject name, so renaming either
        // object in the prefab stops its click from doing anything.
        UIEventListener.Get(goCharge).onClick += BtnClick;
        UIEventListener.Get(get).onClick += BtnClick;
    }

    public override void InitModel(object curargs)
    {
        // Throws an invalid cast unless the argument is a dailyRechargeInfo, such as the records
        // DailyRechargePanel.InitView builds.
        model = (dailyRechargeInfo)curargs;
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
                // Setting currentVo first lets DailyRechargePanel.showRewardTip build its reward
                // popup from this tier.
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].
                    mRoot.GetComponent<DailyRechargePanel>().currentVo = model.unit;
                GGameMsgProcess.GetInstance().SendGetDailyRechargeRewardPacket(model.unit.id);
                break;
        }
    }

    public void InitView()
    {
        nameLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2027), new string[] { model.unit.rmb_cost.ToString() });
        // Never negative: a cost of 6 with nothing charged leaves 6, and a cost of 30 with 50
        // charged leaves 0.
        float leftcost = model.unit.rmb_cost - model.alreadyCharge > 0 ? model.unit.rmb_cost - model.alreadyCharge : 0;
        switch (model.state)
        {
            case dailyRechargeInfo.DailyRechargeState.CANNOT_GET:
                // Text entry 2028 gets the remaining amount substituted, and the recharge button
                // is the only control shown.
                numLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2028), new string[] { leftcost.ToString() });
                goCharge.SetActive(true);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            case dailyRechargeInfo.DailyRechargeState.CAN_GET_NO_GET:
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(true);
                alreadyGet.SetActive(false);
                break;
            case dailyRechargeInfo.DailyRechargeState.ALREADY_GET:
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
        // There are up to four item slots; id 0 marks an empty slot, and a negative count becomes
        // 0. For example, item_1 = 0 with item_2 set and count -1 yields only item_2 with count 0.
        if (model.unit.item_1 != 0) 
            reward.item.Add(new ItemDrop { type = 0, itemId = model.unit.item_1, num = model.unit.item_num_1 < 0 ? 0 : model.unit.item_num_1});
        if (model.unit.item_2 != 0)
            reward.item.Add(new ItemDrop { type = 0, itemId = model.unit.item_2, num = model.unit.item_num_2 < 0 ? 0 : model.unit.item_num_2});
        if (model.unit.item_3 != 0)
            reward.item.Add(new ItemDrop { type = 0, itemId = model.unit.item_3, num = model.unit.item_num_3 < 0 ? 0 : model.unit.item_num_3 });
        if (model.unit.item_4 != 0)
            reward.item.Add(new ItemDrop { type = 0, itemId = model.unit.item_4, num = model.unit.item_num_4 < 0 ? 0 : model.unit.item_num_4});
        GameTools.ShowCommonReward(grid, reward);
    }
}
//单个充值每日档位状态
public class dailyRechargeInfo
{
    public com.torlebex.xxjn.proto.DailyTotalRechargeItem unit;     //单个物品数据
    /// <summary>
    /// Every tier built from one response carries the same day total, which the item panel
    /// subtracts from the tier cost.
    /// </summary>
    public float alreadyCharge;         //已经充值的钱
    public DailyRechargeState state;    //状态 0:当前不可领取 1：可领取未领取（激活） 2：已领取
    public enum DailyRechargeState
    {
        CANNOT_GET,
        CAN_GET_NO_GET,
        ALREADY_GET
    }
}
