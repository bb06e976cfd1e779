/// <summary>
/// Ids of cfg_const_client rows for the event loot double buy.
/// </summary>
public static class ConstKeys
{
	//活动双倍掉落 每次购买基础金币
	public static int EventLootDouBuyGoldNum = 112;
	//活动双倍掉落 购买金币倍数
	public static int EventLootDouBuyGoldTimes = 113;
}
