/*
 * Lists single-recharge diamond rewards. The panel requests them on Start, and InitView sorts the
 * entries by id and spawns one SingelRechargeDiamondItem per entry with its claim flags. A row
 * click either sends a claim, recording the row on the panel as selectItemRewardDiamond, or opens
 * the mall panel with its VIP subpanel. The panel's ShowReward then pops that row's reward and
 * requests the list again.
 */
using System;
using System.Collections;
using System.Security;
using Game.Data;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

/// <summary>
/// Per-row data built by InitView: the entry, whether its reward is claimed or claimable, and the
/// panel that receives the row picked for claiming.
/// </summary>
public class SingelRechargeDiamondItemInfo
{
    public ActSingleRechargeEntry entry;
    public bool has_reward;
     public bool can_reward;
    public SingelRechargeDiamondPanel parent;
}

//子节点
public class SingelRechargeDiamondItem : DragItemPanel
{
    public UILabel labName;           //名称
    public UILabel labNum;            //数量描述
    public UILabel labBtnName;       //按钮文字
    public GameObject btnRecharge;   //充值按钮	
    public Color btnColor;
    public UIGrid grid;

    private SingelRechargeDiamondItemInfo itemInfo;

    //初始化vo
    public override void InitModel(object obj)
    {
        itemInfo = (SingelRechargeDiamondItemInfo)obj;
        InitView();
        UIEventListener.Get(btnRecharge).onClick = BtnOnClick;

        // has_reward is checked before can_reward, so a claimed row shows the claimed text even if
        // its id is also listed as claimable.
        if (itemInfo.has_reward)
        {
            labBtnName.text = GameTools.GetErrCodeText(3217);
        }
        else if (itemInfo.can_reward)
        {
            labBtnName.text = GameTools.GetErrCodeText(3216);
        }
        else
        {
            labBtnName.text = GameTools.GetErrCodeText(3215);
        }
    }

    void BtnOnClick(GameObject go)
    {
        // Claimed rows do nothing on click.
        if (itemInfo.has_reward)
        {
        }
        else if (itemInfo.can_reward)
        {
            GGameMsgProcess.GetInstance().SendGetActSingleRechargeRewardDiamond(itemInfo.entry.id);
            // Lets a later call to the panel's ShowReward show this row's reward.
            itemInfo.parent.selectItemRewardDiamond = this;
        }
        else
        {
            GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
        }
    }

    //初始化界面显示
    private void InitView()
    {
        labName.text = GameTools.GetErrCodeText(3233, new string[]{itemInfo.entry.rmb.ToString()});

        ShowReward();
    }
    public void ShowReward(bool isShow = false)
    {
        CommonReward reward = new CommonReward();
		// Zero gold or diamond leaves the default. Item and equip entries with id 0 are skipped,
		// and negative counts become 0.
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
        // true pops the shared reward panel; the default false fills this row's own grid.
        if (isShow)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
        else
            GameTools.ShowCommonReward(grid, reward);
    }
}

//活动界面
public class SingelRechargeDiamondPanel : MonoBehaviour
{
    public UIGrid grid;
    public SingelRechargeDiamondItem selectItemRewardDiamond;

    private void Start()
    {
		GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
    }

    public void ShowReward()
    {
        // selectItemRewardDiamond must have been set by a claim click first. After the reward is
        // shown, the list is requested again so the flags refresh.
        selectItemRewardDiamond.ShowReward(true);
		GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
    }

	public void InitView(GetActSingleRechargeResponse res)
    {
        // Ascending id order fixes the row order. Each row's flags come from whether its id
        // appears in has_reward and can_reward.
        res.entries.Sort(SortById);
        ArrayList diamondList = new ArrayList();
        for (int i = 0; i < res.entries.Count; i++)
        {
            diamondList.Add(new SingelRechargeDiamondItemInfo()
            {
                entry = res.entries[i],
                has_reward = res.has_reward.Contains(res.entries[i].id),
                can_reward = res.can_reward.Contains(res.entries[i].id),
                parent = this
            });
        }

        string type = UI.DragItem.singelRechargeDiamondItem;

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, diamondList, type, 1f, null, null, true));
	}

	private int SortById(ActSingleRechargeEntry x, ActSingleRechargeEntry y)
	{
		if (x.id < y.id)
			return -1;
		else if (x.id == y.id)
			return 0;
		else
			return 1;
	}
}
