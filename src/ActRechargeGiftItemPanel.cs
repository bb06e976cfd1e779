/*
 * Displays one diamond-threshold gift row in a draggable list: up to three item rewards, the cost,
 * a progress slider and the bought state. InitModel unpacks an ActRechargeGiftItemInfo into
 * InitView. The buy click registered in Awake records this row on the parent panel and sends a
 * request for the item's id. OnResponseRechargeGiftItem marks the row bought and shows the rewards
 * in a popup when the reply confirms the purchase.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

public class ActRechargeGiftItemPanel : DragItemPanel
{
    /// <summary>
    /// 材料格子
    /// </summary>
    public UIGrid outcomeGrid;

    /// <summary>
    /// 兑换Button
    /// </summary>
    public UIButton btnBuy;

    /// <summary>
    /// 砖石数量
    /// </summary>
    public UILabel labDiamondNum;

    /// <summary>
    /// 已购买遮罩
    /// </summary>
    public UISprite sprMask;

    /// <summary>
    /// 进度滚动条
    /// </summary>
    public UISlider slider;

    /// <summary>
    /// 进度条文本
    /// </summary>
    public UILabel labProgress;

    public BoxItemGrid gridItem;

    private AcRechargeAndExpensePanel rechargeGiftPanel;
    RechargeGiftItem rechargeGiftItem;
    /// <summary>
    /// Progress value kept from InitView so the response handler can redraw the bought label.
    /// </summary>
    float curDiamondNums;
    private string m_Cost = string.Empty;
    void Awake()
    {
        GameTools.RegisterBtn(this.transform, "duihuanB", OnBuyBtn);
    }

    public override void InitModel(object curargs)
    {
        // Direct cast: curargs must be an ActRechargeGiftItemInfo, or an InvalidCastException is
        // thrown.
        ActRechargeGiftItemInfo rechargeItemInfo = (ActRechargeGiftItemInfo)curargs;
        InitView(rechargeItemInfo.item, rechargeItemInfo.roleBuy, rechargeItemInfo.parentPanel, rechargeItemInfo.currDiamondNum);

    }
    public void InitView(RechargeGiftItem item, RoleBuy roleBuy, AcRechargeAndExpensePanel parentPanel, float currDiamondNum)
    {
        this.rechargeGiftPanel = parentPanel;
        this.rechargeGiftItem = item;
        this.curDiamondNums = currDiamondNum;
        // Passing false draws the rewards into outcomeGrid instead of opening a popup.
        ShowRewardView(false);
        labDiamondNum.text = item.cost.ToString();
        string progressText = currDiamondNum.ToString() + "/" + item.cost;
        labProgress.text = progressText;
        // Example: currDiamondNum 30 and cost 60 give "30/60" and a slider of 0.5, and the buy
        // button is disabled.
        setSliderValue(currDiamondNum, item.cost);
        // A bought row overrides the slider to full and hides the button behind the mask, whatever
        // the progress is.
        if (roleBuy.buy == 1) //已购买
        {
            sprMask.gameObject.SetActive(true);
            btnBuy.gameObject.SetActive(false);
            slider.value = 1;
            labProgress.text = currDiamondNum + "/" + item.cost;
        }
    }
    #region 响应消息
    /// <summary>
    /// 请求充值消息响应
    /// </summary>
    /// <param name="res"></param>
    public void OnResponseRechargeGiftItem(RechargeGiftItemResponse res)
    {
        // Only a successful reply whose role_buy.buy is 1 changes the view. It repeats InitView's
        // bought layout and then opens the rewards as a popup.
        if (res.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (res.role_buy.buy == 1) //已购买
            {
                sprMask.gameObject.SetActive(true);
                btnBuy.gameObject.SetActive(false);
                slider.value = 1;
                labProgress.text = curDiamondNums + "/" + rechargeGiftItem.cost;
                ShowRewardView();
            }
        }
    }
    #endregion
	
	/// <summary>
	/// Adds up to three items, skipping id-0 slots and clamping negative counts to 0.
	/// </summary>
	public void ShowRewardView(bool flag = true)
	{
        CommonReward reward = new CommonReward();
        if (rechargeGiftItem.item_1 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = rechargeGiftItem.item_1, num = rechargeGiftItem.item_num_1 < 0 ? 0 : rechargeGiftItem.item_num_1 });
        if (rechargeGiftItem.item_2 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = rechargeGiftItem.item_2, num = rechargeGiftItem.item_num_2 < 0 ? 0 : rechargeGiftItem.item_num_2 });
        if (rechargeGiftItem.item_3 != 0)
            reward.item.Add(new ItemDrop { type = ItemDrop.Type.ITEM, itemId = rechargeGiftItem.item_3, num = rechargeGiftItem.item_num_3 < 0 ? 0 : rechargeGiftItem.item_num_3 });
        if(flag)
			Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
		else
			GameTools.ShowCommonReward(outcomeGrid, reward);
	}

    /// <summary>
    /// 直接置灰
    /// </summary>
    public void ShowItemFinish()
    {
        // Applies the bought layout directly, without a server reply.
        sprMask.gameObject.SetActive(true);
        btnBuy.gameObject.SetActive(false);
        slider.value = 1;
        labProgress.text = m_Cost + "/" + m_Cost;
    }
    private void setSliderValue(float curNum, float MaxNum)
    {
        // At or above 1 the slider is full and the button is left as it was. Below 1 the button is
        // greyed and disabled. With MaxNum 0 and a positive curNum the division gives infinity,
        // which falls in the first branch.
        float value = (float)curNum / (float)MaxNum;
        if (value >= 1f)
        {
            slider.value = 1;
        }
        else if (value <= 0f)
        {
            slider.value = 0f;
			btnBuy.defaultColor = Color.grey;
			btnBuy.SetState(UIButtonColor.State.Disabled, true);
			btnBuy.isEnabled = false;
        }
        else
        {
            slider.value = value;
			btnBuy.defaultColor = Color.grey;
			btnBuy.SetState(UIButtonColor.State.Disabled, true);
			btnBuy.isEnabled = false;
        }
    }
    public void OnBuyBtn()
    {
        // Set before sending, so the parent holds this row while the request for
        // rechargeGiftItem.id is outstanding.
        rechargeGiftPanel.curRechargeGiftItem = this;
        GGameMsgProcess.GetInstance().SendRechargeGiftItemMessage(rechargeGiftItem.id);
    }
}
