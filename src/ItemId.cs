/// <summary>
/// Item ids that stand for a currency of the role rather than an item in the bag.
/// </summary>
public enum ItemId
{
	PARTNER_ID_GOLD = 1,
	PARTNER_ID_DIAMOND = 2,
	PARTNER_ID_JADE = 3,
	PARTNER_ID_ARENASCORE = 4,
	PARTNER_ID_GUNDAMMETAL = 5,
	PARTNER_ID_UNIONMONEY = 6,
	PARTNER_ID_DOBATTLESCOREMONEY = 7,
	PARTNER_ID_ENERGY = 8,
}
