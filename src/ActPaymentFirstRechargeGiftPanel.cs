/*
 * Shows the first-recharge gift from config row 1 and moves one button through three states. Awake
 * wires the click handler. Start loads the row and calls InitView, which rebuilds the reward grid
 * and then calls SetBtnState; SetBtnState reads two account flags to pick a state, and
 * ShowBtnState turns that state into label text and enabling. A click opens the MainScene_VIPPanel
 * sub-panel of MainScene_MallPanel, sends the claim request, or keeps the button locked. The reply
 * arrives in OnResponseActPaymentFirstRechargeGift, which shows the rewards, sets the account
 * flags locally and locks the button.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

public class ActPaymentFirstRechargeGiftPanel: MonoBehaviour
{

    public UILabel labTitle;
    public UILabel itemName;
    public UIGrid grid;
    /// <summary>
    /// Template cloned once per reward row. Each clone must have a UILabel and a UIGrid among its
    /// children, because the add methods look both up.
    /// </summary>
    public GameObject itemGameObject;
    public UIButton btn;
    public UILabel btnName_C;

    //获取按钮类型
    private enum BtnState
    {
        BtnStateRecharge,//"充值"
        BtnStateGet,//领取
        BtnStateNoTouch, //不可以触碰
    }

    CfgActpaymentFirstAndOverRechargeGiftVo cfgActPaymentFirstRechargeGift;
    /// <summary>
    /// Starts as BtnStateRecharge, the first enum value, until SetBtnState runs from Start.
    /// </summary>
    BtnState btnState;
    private void Awake()
    {
        UIEventListener.Get(btn.gameObject).onClick = OnClickBtnBuy;
    }
    // Use this for initialization
    public void Start()
    {
        // Both InitView and ShowRewardView read this row, so it must be loaded before InitView
        // runs.
        cfgActPaymentFirstRechargeGift = StaticDataPool.configActPaymentFirstAndOverRechargeGift.GetStaticDataVo(1); ;
        InitView();
    }

    //设置按钮状态
    public void SetBtnState()
    {
        // Example: is_first_recharge 1 with first_recharge_gift 0 gives BtnStateGet, and both at 1
        // give BtnStateNoTouch. Any other is_first_recharge value gives BtnStateRecharge, whatever
        // the gift flag is.
        if (Singleton<DataPool>.Instance.acountInfo.is_first_recharge == 1)
        {
            if (Singleton<DataPool>.Instance.acountInfo.first_recharge_gift == 1)
                btnState = BtnState.BtnStateNoTouch;
            else
                btnState = BtnState.BtnStateGet;
        }
        else
        {
            btnState = BtnState.BtnStateRecharge;
        }
        ShowBtnState();
    }


    private void InitView()
    {
        labTitle.text = cfgActPaymentFirstRechargeGift.name;
        // The count is read once before the loop. Object.Destroy is deferred to the end of the
        // frame, so GetChild(i) still finds every old child while the loop runs.
        int childCount = grid.transform.childCount;
        if (childCount > 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                UnityEngine.Object.Destroy(grid.transform.GetChild(i).gameObject);
            }
        }
        // Rows are added in a fixed order: diamonds, reward slots 1 to 5, then gold. Entries with
        // amount or id 0 are skipped, so a row with diamond 100, an item only in slot 2 and gold 0
        // gives two rows.
        addGoldOrDiamondGrid(MoneyType.diamond, cfgActPaymentFirstRechargeGift.diamond);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_1, cfgActPaymentFirstRechargeGift.num_1);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_2, cfgActPaymentFirstRechargeGift.num_2);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_3, cfgActPaymentFirstRechargeGift.num_3);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_4, cfgActPaymentFirstRechargeGift.num_4);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_5, cfgActPaymentFirstRechargeGift.num_5);


        addGoldOrDiamondGrid(MoneyType.gold, cfgActPaymentFirstRechargeGift.gold);

        // The grid is laid out once, after every row has been added.
        flushGrid(grid);

        SetBtnState();
    }

    private void addGoldOrDiamondGrid(MoneyType type, int num)
    {
        // A zero amount adds no row. Non-zero amounts, negative ones included, go to
        // ShowCommonReward unchanged.
        if (num == 0) return;
        GameObject addGo = NGUITools.AddChild(grid.gameObject, itemGameObject);
        addGo.SetActive(true);
        UILabel labName = addGo.transform.GetComponentInChildren<UILabel>();
        UIGrid addGirdStuff = addGo.transform.GetComponentInChildren<UIGrid>();
        // A CommonReward holding only this currency lets the shared ShowCommonReward helper draw
        // it into the row's inner grid.
        CommonReward rFake = new CommonReward();
        // Only gold and diamond fill the row. Any other MoneyType still adds a row, but the row
        // keeps the template's label and gets an empty reward.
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
        // Id 0 marks an unused slot. The name comes from the item config, and the count is clamped
        // so that a negative num shows as 0.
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
        // Reposition lays the grid out now, and setting repositionNow makes UIGrid lay it out
        // again on its next update.
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }

    /// <summary>
    /// 获取首冲送礼响应
    /// </summary>
    /// <param name="res"></param>
    public void OnResponseActPaymentFirstRechargeGift(FirstRechargeGiftResponse res)
    {
        // Any result other than ACTIVITY_SUCCESS is ignored. On success the local account flags
        // are set, so a later SetBtnState picks BtnStateNoTouch without waiting for fresh account
        // data.
        if (res.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            ShowRewardView();
            Singleton<DataPool>.Instance.acountInfo.first_recharge_gift = 1;
            Singleton<DataPool>.Instance.acountInfo.is_overflow_gift = 1;
            btnState = BtnState.BtnStateNoTouch;
            ShowBtnState();
            //这个时候要刷新是否有图标
            GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        }
    }

    /// <summary>
    /// Builds the same rewards the grid shows: id-0 slots are skipped, negative counts are clamped
    /// to 0, and gold and diamond are added only when non-zero. The result opens as a CommandPanel.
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

    //显示按钮上文字
    private void ShowBtnState()
    {
        // Only BtnStateNoTouch changes enabling. The other two states set the label alone and
        // never re-enable the button, so once this instance is locked it stays locked.
        if (btnState == BtnState.BtnStateRecharge)
        {
            btnName_C.text = GameTools.GetErrCodeText(2010);
        }
        else if (BtnState.BtnStateGet == btnState)
        {
            btnName_C.text = GameTools.GetErrCodeText(2008);
        }
        else if (BtnState.BtnStateNoTouch == btnState)
        {
            btnName_C.text = GameTools.GetErrCodeText(2008);
            btn.isEnabled = false;
            btn.defaultColor = Color.gray;
        }
    }

    /// <summary>
    /// 购买按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnClickBtnBuy(GameObject go)
    {
        // In the locked state a click only reapplies the disabled look that ShowBtnState already
        // set.
        if (btnState == BtnState.BtnStateRecharge)
        {
            //点击去充值
            GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
        }
        else if (BtnState.BtnStateGet == btnState)
        {
            //点击去领取
            GGameMsgProcess.GetInstance().SendGetActPaymentFirstRechargeGift();
        }
        else if (BtnState.BtnStateNoTouch == btnState)
        {
            //无法触碰处理
            btnName_C.text = GameTools.GetErrCodeText(2008);
            btn.isEnabled = false;
            btn.defaultColor = Color.gray;
        }
    }

}
