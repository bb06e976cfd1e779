/*
 * One row of the exchange list. InitModel receives an ExclusiveExchangeItemInfo from the spawner,
 * binds the exchange click, and draws the cost and reward slots, the used/max counters and the
 * finished state. A click records the row on its panel and sends the exchange request.
 * OnResponseExclusiveExchangeItem then shows the reward popup, raises both counters and may switch
 * the row to finished; a max of -1 means no limit throughout.
 */
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// Bundle passed through the spawner's ArrayList; ExclusiveExchangePanel fills every field, using
/// zero counts when the server sent none.
/// </summary>
public class ExclusiveExchangeItemInfo
{
    public ExclusiveExchangeItem item;
    public RoleNum roleNum;           //角色兑换次数
    public MultiNum multiNum;         //多角色兑换次数
    public ExclusiveExchangePanel exclusiveExchangePanel;
}

public class ExclusiveExchangePanelItem : DragItemPanel
{
    public UIGrid costGrid;
    public UIGrid outcomeGrid;

    public GameObject btnExchange;
    public GameObject exchangeFinish;

    public UILabel labSurplusNumRole;
    public UILabel labSurplusNumServer;

    private ExclusiveExchangeItem exclusiveExchangeItem;
    private ExclusiveExchangePanel exclusiveExchangePanel;

    private RoleNum roleNum;
    private MultiNum multiNum;
    /// <summary>
    /// Counters shown on the labels: they start from roleNum.num and multiNum.num and grow by one
    /// per successful exchange, while those records keep their initial values.
    /// </summary>
    private int nLeftRoleNum = 0;
    private int nLeftMultiNum = 0;


    /// <summary>
    /// The row starts as exchangeable; StateItemView may flip it.
    /// </summary>
    void Awake()
    {
        if (btnExchange)
            btnExchange.SetActive(true);
        exchangeFinish.SetActive(false);
    }

    public override void InitModel(object curargs)
    {
        ExclusiveExchangeItemInfo itemInfo = (ExclusiveExchangeItemInfo)curargs;
        // Without an exchange button, the whole row is clickable.
        if (btnExchange)
            UIEventListener.Get(btnExchange).onClick = this.BtnCallBackEcchange;
        else
            UIEventListener.Get(this.gameObject).onClick = this.BtnCallBackEcchange;

        this.InitView(itemInfo.item, itemInfo.roleNum, itemInfo.multiNum, itemInfo.exclusiveExchangePanel);
    }

    public void InitView(ExclusiveExchangeItem item, RoleNum roleNum, MultiNum multiNum, ExclusiveExchangePanel exclusiveExchangePanel)
    {
        exclusiveExchangeItem = item;
        this.roleNum = roleNum;
        this.multiNum = multiNum;
        this.exclusiveExchangePanel = exclusiveExchangePanel;

        this.ShowCostView();
        this.ShowRewardView(false);

        nLeftMultiNum = multiNum.num;
        nLeftRoleNum = roleNum.num;

        this.ShowLabSurplusNum();
        this.StateItemView();
    }

    /// <summary>
    /// Up to four cost slots: an id of 0 skips the slot, negative counts show as 0, and every slot
    /// gets type 0.
    /// </summary>
    public void ShowCostView()
    {
        CommonReward com_reward = new CommonReward();

        if (exclusiveExchangeItem.cost1 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.cost1,
                num = exclusiveExchangeItem.cost_num1 < 0 ? 0 : exclusiveExchangeItem.cost_num1
            });
        }

        if (exclusiveExchangeItem.cost2 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.cost2,
                num = exclusiveExchangeItem.cost_num2 < 0 ? 0 : exclusiveExchangeItem.cost_num2,
            });
        }

        if (exclusiveExchangeItem.cost3 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.cost3,
                num = exclusiveExchangeItem.cost_num3 < 0 ? 0 : exclusiveExchangeItem.cost_num3
            });
        }

        if (exclusiveExchangeItem.cost4 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.cost4,
                num = exclusiveExchangeItem.cost_num4 < 0 ? 0 : exclusiveExchangeItem.cost_num4,
            });
        }
        GameTools.ShowCommonReward(costGrid, com_reward);
    }

    /// <summary>
    /// Same slot rules for rewards; with flag true they open the reward popup, otherwise they fill
    /// the row's grid, as InitView does.
    /// </summary>
    public void ShowRewardView(bool flag = true)
    {
        CommonReward com_reward = new CommonReward();
        if (exclusiveExchangeItem.reward1 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.reward1,
                num = exclusiveExchangeItem.reward_num1 < 0 ? 0 : exclusiveExchangeItem.reward_num1
            });
        }
        if (exclusiveExchangeItem.reward2 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.reward2,
                num = exclusiveExchangeItem.reward_num2 < 0 ? 0 : exclusiveExchangeItem.reward_num2
            });
        }
        if (exclusiveExchangeItem.reward3 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.reward3,
                num = exclusiveExchangeItem.reward_num3 < 0 ? 0 : exclusiveExchangeItem.reward_num3,
            });
        }

        if (exclusiveExchangeItem.reward4 != 0)
        {
            com_reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = exclusiveExchangeItem.reward4,
                num = exclusiveExchangeItem.reward_num4 < 0 ? 0 : exclusiveExchangeItem.reward_num4
            });
        }

        if (flag)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(com_reward);
        else
            GameTools.ShowCommonReward(outcomeGrid, com_reward);
    }
    /// <summary>
    /// Hides the button and shows the finished mark once either count reaches its max; e.g. with
    /// role max 3 and 2 used, one success finishes the row. Nothing here shows the button again.
    /// </summary>
    private void StateItemView()
    {
        if ((exclusiveExchangeItem.role_max_num != -1 && roleNum.num >= exclusiveExchangeItem.role_max_num)
            || (exclusiveExchangeItem.server_max_num != -1 && exclusiveExchangeItem.server_max_num <= multiNum.num)
            ||(exclusiveExchangeItem.server_max_num != -1 && nLeftMultiNum >= exclusiveExchangeItem.server_max_num)
            ||(exclusiveExchangeItem.role_max_num != -1 && nLeftRoleNum >= exclusiveExchangeItem.role_max_num))
        {
            if (btnExchange)
                btnExchange.gameObject.SetActive(false);
            exchangeFinish.gameObject.SetActive(true);
        }
    }

    void BtnCallBackEcchange(GameObject go)
    {
        // Recorded before sending so the reply can be routed to this row.
        this.exclusiveExchangePanel.selectExclusiveExchangeItem = this;
        GGameMsgProcess.GetInstance().SendExclusiveExchangeItemMessage(exclusiveExchangeItem.id);
    }

    /// <summary>
    /// Only success changes anything; both counters rise even for unlimited counts, whose labels
    /// keep text 8087.
    /// </summary>
    public void OnResponseExclusiveExchangeItem(ExclusiveExchangeItemResponse res)
    {
        if (res.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            this.ShowRewardView();
            nLeftRoleNum++;
            nLeftMultiNum++;
            this.ShowLabSurplusNum();
            this.StateItemView();
        }
    }

    /// <summary>
    /// Labels read "used/max", e.g. "2/5"; with max -1, text 8087 is shown instead.
    /// </summary>
    private void ShowLabSurplusNum()
    {      
        if (exclusiveExchangeItem.server_max_num != -1)
        {
            labSurplusNumServer.text = FixTool.GetArrStringToString(new string[] { nLeftMultiNum.ToString(), "/", exclusiveExchangeItem.server_max_num.ToString() });
        }
        else
        {
            labSurplusNumServer.text = GameTools.GetErrCodeText(8087);
        }

        if (exclusiveExchangeItem.role_max_num != -1)
        {
            labSurplusNumRole.text = FixTool.GetArrStringToString(new string[] { nLeftRoleNum.ToString(), "/", exclusiveExchangeItem.role_max_num.ToString() });
        }
        else
        {
            labSurplusNumRole.text = GameTools.GetErrCodeText(8087);
        }
    }
}
