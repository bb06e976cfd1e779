/*
 * Shows one over-recharge gift paid for with diamonds and redraws it from server status. Start
 * wires the buy button and requests the status. OnResponseActPaymentGetOverRechargeGift picks the
 * config row from the reply's entry_id and calls InitView, which rebuilds the reward grid. A buy
 * click either offers to buy diamonds, when the role has fewer than the row's cost, or sends the
 * claim. A successful claim reply shows the rewards and requests the status again, so the panel
 * redraws with whatever row the server reports next. A per-role PlayerPrefs flag, read by
 * UpdateClosePanel, records that the final row was reached.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using System.Linq;
using UnityEngine;

public class ActPaymentOverRechargeGiftPanel : MonoBehaviour
{

    public UILabel desc;
    public UILabel labValue;
    public UIGrid grid;

    public GameObject itemGameObject;
    public GameObject btn;

    /// <summary>
    /// Set only by the status reply. InitView, ShowRewardView and the buy click all read it, so
    /// none of them may run before the first status reply.
    /// </summary>
    CfgActpaymentFirstAndOverRechargeGiftVo cfgActPaymentFirstRechargeGift;

    // Use this for initialization
    public void Start()
    {
        // += adds this handler to any already on the button instead of replacing them.
        UIEventListener.Get(btn).onClick += btnBuyOnClick;


        //请求 充值返还 数据
        GGameMsgProcess.GetInstance().SendGetActPaymentGetOverRechargeGift();
    }

    private void UpdateClosePanel()
    {
        //如果已经弹过
        if (1 ==
            PlayerPrefs.GetInt("pop_act_payment_over_recharge_gift_mark_state" +
            Singleton<DataPool>.Instance.acountInfo.rolerId, 0))
        {
            GameTools.ClosePanelIDManage(PANEL_ID.Actpayment_Over_Recharge_Gift);
        }
    }

    /// <summary>
    /// 获取充值返还响应
    /// </summary>
    /// <param name="res"></param>
    public void OnResponseActPaymentGetOverRechargeGift(GetOverflowGiftStatusResponse res)
    {
        // With entry_id 0 the pool's Count is used as the id, so with 6 rows, row 6 is shown. The
        // button's collider is then disabled so it can't be clicked.
        if (res.entry_id == 0)//表示  服务器隐藏了这个  想要用最后一条
        {
            cfgActPaymentFirstRechargeGift = StaticDataPool.configActPaymentFirstAndOverRechargeGift.GetStaticDataVo(StaticDataPool.configActPaymentFirstAndOverRechargeGift._datapool.Count);
            btn.GetComponent<Collider>().enabled = false;
            //客户端在请求到数据后  记录已弹出  以后就不会弹了
            PlayerPrefs.SetInt("pop_act_payment_over_recharge_gift_mark_state" +
                Singleton<DataPool>.Instance.acountInfo.rolerId, 1);

            // Asks again for every payment activity state once the final row is reached.
            GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        }
        else
        {
            // Any non-zero entry_id is looked up directly in the shared first/over table.
            cfgActPaymentFirstRechargeGift =  StaticDataPool.configActPaymentFirstAndOverRechargeGift.GetStaticDataVo(res.entry_id);
        }
        InitView();
    }

    private void InitView()
    {
        desc.text = cfgActPaymentFirstRechargeGift.des;
        // Concatenating with "" turns the int into text, so a cost of 300 shows as "300".
        labValue.text = cfgActPaymentFirstRechargeGift.cost + "";

        // Destroy is deferred to the end of the frame, so indices stay valid throughout the loop.
        int childCount = grid.transform.childCount;
        if (childCount > 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                UnityEngine.Object.Destroy(grid.transform.GetChild(i).gameObject);
            }
        }
        // Rows go in a fixed order (diamonds, slots 1 to 5, gold), and zero amounts or ids are
        // skipped.
        addGoldOrDiamondGrid(MoneyType.diamond, cfgActPaymentFirstRechargeGift.diamond);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_1, cfgActPaymentFirstRechargeGift.num_1);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_2, cfgActPaymentFirstRechargeGift.num_2);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_3, cfgActPaymentFirstRechargeGift.num_3);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_4, cfgActPaymentFirstRechargeGift.num_4);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_5, cfgActPaymentFirstRechargeGift.num_5);

        addGoldOrDiamondGrid(MoneyType.gold, cfgActPaymentFirstRechargeGift.gold);

        flushGrid(grid);
    }

    private void addGoldOrDiamondGrid(MoneyType type, int num)
    {
        // A zero amount adds no row. The single-currency CommonReward lets ShowCommonReward draw
        // the icon.
        if (num == 0) return;
        GameObject addGo = NGUITools.AddChild(grid.gameObject, itemGameObject);
        addGo.SetActive(true);
        UILabel labName = addGo.transform.GetComponentInChildren<UILabel>();
        UIGrid addGirdStuff = addGo.transform.GetComponentInChildren<UIGrid>();
        CommonReward rFake = new CommonReward();
        if (type == MoneyType.gold)
        {
            rFake.gold = num;
            labName.text = GameTools.GetErrCodeText(1019);
        }
        if (type == MoneyType.diamond)
        {
            rFake.diamond = num;
            labName.text = GameTools.GetErrCodeText(1018);
        }
        GameTools.ShowCommonReward(addGirdStuff, rFake);
    }

    private void addItemToGrid(int itemId, int itemNum)
    {
        // Id 0 marks an unused slot, and a negative count is shown as 0.
        if (itemId == 0) return;
        GameObject addGo = NGUITools.AddChild(grid.gameObject, itemGameObject);
        addGo.SetActive(true);
        ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        UILabel labName = addGo.transform.GetComponentInChildren<UILabel>();
        labName.text = configItemVo.name;
        UIGrid addGirdStuff = addGo.transform.GetComponentInChildren<UIGrid>();
        CommonReward rFake = new CommonReward();
        rFake.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = itemId, num = itemNum < 0 ? 0 : itemNum });
        GameTools.ShowCommonReward(addGirdStuff, rFake);
    }

    private void flushGrid(UIGrid grid)
    {
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }

    /// <summary>
    /// 获取充值返还响应
    /// </summary>
    /// <param name="res"></param>
    public void OnResponseActPaymentOverRechargeGift(OverflowGiftResponse res)
    {
        // Only success is handled. The shown row's rewards pop up, then the status request is sent
        // again, and its reply rebuilds the panel through InitView.
        if (res.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            ShowRewardView();

            Core.GGameMsgProcess.GetInstance().SendGetActPaymentGetOverRechargeGift();
        }
    }

    /// <summary>
    /// Same reward set as the grid, built from the current row and opened as a CommandPanel.
    /// </summary>
    private void ShowRewardView()
    {
        CommonReward reward = new CommonReward();
        if (cfgActPaymentFirstRechargeGift.reward_1 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = cfgActPaymentFirstRechargeGift.reward_1, num = cfgActPaymentFirstRechargeGift.num_1 < 0 ? 0 : cfgActPaymentFirstRechargeGift.num_1 });
        if (cfgActPaymentFirstRechargeGift.reward_2 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = cfgActPaymentFirstRechargeGift.reward_2, num = cfgActPaymentFirstRechargeGift.num_2 < 0 ? 0 : cfgActPaymentFirstRechargeGift.num_2 });
        if (cfgActPaymentFirstRechargeGift.reward_3 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = cfgActPaymentFirstRechargeGift.reward_3, num = cfgActPaymentFirstRechargeGift.num_3 < 0 ? 0 : cfgActPaymentFirstRechargeGift.num_3 });
        if (cfgActPaymentFirstRechargeGift.reward_4 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = cfgActPaymentFirstRechargeGift.reward_4, num = cfgActPaymentFirstRechargeGift.num_4 < 0 ? 0 : cfgActPaymentFirstRechargeGift.num_4 });
        if (cfgActPaymentFirstRechargeGift.reward_5 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = cfgActPaymentFirstRechargeGift.reward_5, num = cfgActPaymentFirstRechargeGift.num_5 < 0 ? 0 : cfgActPaymentFirstRechargeGift.num_5 });

        if (cfgActPaymentFirstRechargeGift.gold != 0)
            reward.gold = cfgActPaymentFirstRechargeGift.gold;
        if (cfgActPaymentFirstRechargeGift.diamond != 0)
            reward.diamond = cfgActPaymentFirstRechargeGift.diamond;

        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    private void btnBuyOnClick(GameObject go)
    {
        // Example: with 50 diamonds and a cost of 80 the confirm panel opens with buyDiamond as
        // its callback. At 80 or more the claim is sent at once.
        if (Singleton<DataPool>.Instance.roleInfo.diamond < cfgActPaymentFirstRechargeGift.cost)
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039)
                , GameTools.buyDiamond);
        else
            GGameMsgProcess.GetInstance().SendGetActPaymentOverRechargeGift();
    }
}
