/// <summary>
/// Ids of cfg_const_client rows read by name.
/// </summary>
public static class ConfConstId
{
	//商店刷新令 物品id
	public static int BLACKMARKET_REFRESH_CARD_ID = 110;
	//商店刷新令 每次刷新消耗数量
	public static int BLACKMARKET_REFRESH_CARD_NUM = 111;
}
