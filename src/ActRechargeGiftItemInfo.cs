/*
 * Bundles what ActRechargeGiftItemPanel.InitModel unpacks: the gift row, the purchase record, the
 * parent panel and current progress.
 */
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ActRechargeGiftItemInfo
{
    public RechargeGiftItem item;
    public RoleBuy roleBuy;
	public AcRechargeAndExpensePanel parentPanel;
	public float currDiamondNum; 
}
