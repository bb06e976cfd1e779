/*
 * Shows one spend-to-unlock gift row: its rewards, its diamond cost, and how far the player's
 * spend has progressed toward that cost, and it sends the purchase request when the button is
 * pressed. The parent panel passes data in through InitModel, which unpacks an object array into
 * InitView. OnBuyBtn records this row as the parent's current item before sending, so the server's
 * reply can be routed back to this row's OnResponseExpenseGiftItem.
 */
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

public class ActExpenseGiftItemPanel : DragItemPanel
{
    public UIGrid outcomeGrid;
    public UIButton btnBuy;
    public UILabel labDiamondNum;
    public GameObject sprMask;
    public UISlider slider;
    public UILabel labProgress;
    public BoxItemGrid gridItem;
    /// <summary>
    /// Set in InitView; OnBuyBtn writes this row into the parent's curExpenseGiftItem field.
    /// </summary>
    private AcExpenseGiftPanel expenseGiftPanel;
    private CostGiftItem expenseGiftItem;
    private int curDiamondNums;

    private void Awake()
    {
        GameTools.RegisterBtn(base.transform, "duihuanB", new Action(this.OnBuyBtn));
    }

    public override void InitModel(object objs)
    {
        // The array must hold, in order, the gift item, the role's purchase record, the parent
        // panel and the current diamond count; a shorter array or different types throw here.
        object[] objArray = (object[])objs;
        this.InitView((CostGiftItem)objArray[0], (RoleBuy)objArray[1], (AcExpenseGiftPanel)objArray[2], (int)objArray[3]);
    }

    public void InitView(CostGiftItem item, RoleBuy roleBuy, AcExpenseGiftPanel parentPanel, int currDiamondNum)
    {
        this.expenseGiftPanel = parentPanel;
        this.expenseGiftItem = item;
        this.curDiamondNums = currDiamondNum;
        // With false, the rewards are laid out inline in outcomeGrid instead of opening a popup.
        this.ShowRewardView(false);
        this.labDiamondNum.text = item.cost.ToString();
        string str = currDiamondNum.ToString() + "/" + item.cost;
        this.labProgress.text = str;
        this.setSliderValue(currDiamondNum, item.cost);
        // A buy value of 1 marks the gift as already bought: the mask covers the row, the button
        // is hidden and the bar is forced full whatever the real progress.
        if (roleBuy.buy == 1)
        {
            this.sprMask.gameObject.SetActive(true);
            this.btnBuy.gameObject.SetActive(false);
            this.slider.value = 1f;
            this.labProgress.text = currDiamondNum + "/" + item.cost;
        }
        else
        {
            this.sprMask.gameObject.SetActive(false);
        }
    }

    public void OnResponseExpenseGiftItem(CostGiftItemResponse res)
    {
        // The row updates only when the result is a success and the gift is reported as bought;
        // any other reply leaves it unchanged.
        if ((res.result == ActivityResult.ACTIVITY_SUCCESS) && (res.role_buy.buy == 1))
        {
            this.sprMask.gameObject.SetActive(true);
            this.btnBuy.gameObject.SetActive(false);
            this.slider.value = 1f;
            this.labProgress.text = this.curDiamondNums + "/" + this.expenseGiftItem.cost;
            // Passing true opens the reward popup for the player instead of redrawing the inline
            // grid.
            this.ShowRewardView(true);
        }
    }

    public void ShowRewardView(bool flag = true)
    {
        CommonReward reward = new CommonReward();
        // Gold and diamond each use their own fixed item id. Each of the three item slots is added
        // only when its id is non-zero, and a negative count is shown as 0.
        if (this.expenseGiftItem.gold != 0)
        {
            reward.item.Add(new ItemDrop { type = 0, itemId = 0x186a1, num = this.expenseGiftItem.gold });
        }
        if (this.expenseGiftItem.diamond != 0)
        {
            reward.item.Add(new ItemDrop { type = 0, itemId = 0x186a0, num = this.expenseGiftItem.diamond });
        }
        if (this.expenseGiftItem.item_1 != 0)
        {
            reward.item.Add(new ItemDrop { type = 0, itemId = this.expenseGiftItem.item_1, num = (this.expenseGiftItem.item_num_1 < 0) ? 0 : this.expenseGiftItem.item_num_1 });
        }
        if (this.expenseGiftItem.item_2 != 0)
        {
            reward.item.Add(new ItemDrop { type = 0, itemId = this.expenseGiftItem.item_2, num = (this.expenseGiftItem.item_num_2 < 0) ? 0 : this.expenseGiftItem.item_num_2 });
        }
        if (this.expenseGiftItem.item_3 != 0)
        {
            reward.item.Add(new ItemDrop { type = 0, itemId = this.expenseGiftItem.item_3, num = (this.expenseGiftItem.item_num_3 < 0) ? 0 : this.expenseGiftItem.item_num_3 });
        }
        if (flag)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
        }
        else
        {
            GameTools.ShowCommonReward(this.outcomeGrid, reward);
        }
    }

    private void setSliderValue(int curNum, int MaxNum)
    {
        // Ratio of current spend to cost; for example, a spend of 30 against a cost of 100 gives
        // 0.3. A cost of 0 with a positive spend gives infinity, which takes the full branch.
        float num = ((float)curNum) / ((float)MaxNum);
        // At 1 or above, only the bar is filled. Any ratio below 1 also greys out and disables the
        // buy button, so the button stays usable only once spend reaches the cost.
        if (num >= 1f)
        {
            this.slider.value = 1f;
        }
        else if (num <= 0f)
        {
            this.slider.value = 0f;
            this.btnBuy.defaultColor = Color.grey;
            this.btnBuy.SetState(UIButtonColor.State.Disabled, true);
            this.btnBuy.isEnabled = false;
        }
        else
        {
            this.slider.value = num;
            this.btnBuy.defaultColor = Color.grey;
            this.btnBuy.SetState(UIButtonColor.State.Disabled, true);
            this.btnBuy.isEnabled = false;
        }
    }

    public void OnBuyBtn()
    {
        this.expenseGiftPanel.curExpenseGiftItem = this;
        Core.GGameMsgProcess.GetInstance().SendExpenseGiftItemMessage(this.expenseGiftItem.id);
    }
}
