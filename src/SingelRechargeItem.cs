/*
 * Renders one row of the single-recharge activity from a SingleRechargeItemInfo: a title with the
 * entry's amount, the reward icons and a button state. The claim button and the recharge button
 * share BtnOnClick. A claim sends the request and records the row on its SingelRechargePanel,
 * whose ShowReward later pops this row's reward.
 */
using System.Security;
using Game.Data;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

/// <summary>
/// Built by SingelRechargePanel.InitView for each entry; parent receives the row chosen for
/// claiming.
/// </summary>
public class SingleRechargeItemInfo
{
    public ActSingleRechargeEntry entry;
    public bool has_reward;
     public bool can_reward;
    public SingelRechargePanel parent;
}

//子节点
public class SingelRechargeItem : DragItemPanel
{
    public UILabel labName;           //名称
    public UILabel labNum;            //数量描述
    public UILabel labBtnName;       //按钮文字
    public UILabel labBtnName1;       //按钮文字
    public GameObject btnRecharge;   //充值按钮
    public GameObject getBtn;
    public Color btnColor;
    public UIGrid grid;

    private SingleRechargeItemInfo itemInfo;

    //初始化vo
    public override void InitModel(object obj)
    {
        itemInfo = (SingleRechargeItemInfo)obj;
        InitView();
        UIEventListener.Get(btnRecharge).onClick = BtnOnClick;
        UIEventListener.Get(getBtn).onClick = BtnOnClick;
        // getBtn shows only while the reward is claimable and btnRecharge otherwise, so a claimed
        // row shows btnRecharge carrying the claimed text.
        getBtn.SetActive(itemInfo.can_reward);
        btnRecharge.SetActive(!itemInfo.can_reward);
        // Both labels get the same text because either button may be the visible one. has_reward
        // is checked before can_reward.
        if (itemInfo.has_reward)
        {
            labBtnName.text = GameTools.GetErrCodeText(3217);
            labBtnName1.text = GameTools.GetErrCodeText(3217);
        }
        else if (itemInfo.can_reward)
        {
            labBtnName.text = GameTools.GetErrCodeText(3216);
            labBtnName1.text = GameTools.GetErrCodeText(3216);
        }
        else
        {
            labBtnName.text = GameTools.GetErrCodeText(3215);
            labBtnName1.text = GameTools.GetErrCodeText(3215);
        }
    }

    void BtnOnClick(GameObject go)
    {
        // Both buttons route here, and the branch depends on the flags, not on which button was
        // clicked.
        if (itemInfo.has_reward)
        {
        }
        else if (itemInfo.can_reward)
        {
			GGameMsgProcess.GetInstance().SendGetActSingleRechargeReward(itemInfo.entry.id);
            // Lets SingelRechargePanel.ShowReward pop this row's reward.
            itemInfo.parent.selectItemReward = this;
        }
        else
        {
            GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
        }
    }

    //初始化界面显示
    private void InitView()
    {
        labName.text = GameTools.GetErrCodeText(3214, new string[]{itemInfo.entry.rmb.ToString()});

        ShowReward();
    }
    public void ShowReward(bool isShow = false)
    {
        CommonReward reward = new CommonReward();
		// Zero gold or diamond is left unset. Items and equips with id 0 are skipped, and negative
		// counts are clamped to 0.
		if (itemInfo.entry.gold != 0) reward.gold = itemInfo.entry.gold;
		if (itemInfo.entry.diamond != 0) reward.diamond = itemInfo.entry.diamond;
		for (int i = 0; i < itemInfo.entry.items.Count; i++)
		{
			if (itemInfo.entry.items[i].id != 0)
				reward.item.Add(new ItemDrop(){ type = (int)ITEM_TYPE.REWARD,itemId = itemInfo.entry.items[i].id,num = itemInfo.entry.items[i].num<0?0:itemInfo.entry.items[i].num });
		}
		for (int i = 0; i < itemInfo.entry.ship_equips.Count; i++)
		{
			if (itemInfo.entry.ship_equips[i].id != 0)
				reward.item.Add(new ItemDrop(){ type = (int)ITEM_TYPE.EQUIPITEM,itemId = itemInfo.entry.ship_equips[i].id,num = itemInfo.entry.ship_equips[i].num<0?0:itemInfo.entry.ship_equips[i].num });
		}
        // true pops the shared reward panel; the default false draws the icons into this row's
        // grid.
        if (isShow)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
        else
            GameTools.ShowCommonReward(grid, reward);
    }
}
