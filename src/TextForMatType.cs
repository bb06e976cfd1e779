/// <summary>
/// cfg_errcode ids of the shop texts.
/// </summary>
public enum TextForMatType
{
	/// <summary>
	/// Each value is a cfg_errcode text id. The ids run without gaps from 9001 to 9022, one per
	/// member.
	/// </summary>
	BuySuccess = 9001,
	BuySuccess2 = 9002,
	RefreshTime = 9003,
	RefreshNum = 9004,
	RefreshCost = 9005,
	RefreshCostDiammond = 9006,
	RefreshCostMedical = 9007,
	RefreshCostMetal = 9008,
	RefreshCostMorrScore = 9009,
	RefreshShopConfirm = 9010,
	RefreshShopConfirmZuanshi = 9011,
	RefreshShopMedalConfirm = 9012,
	RefreshShopMetalConfirm = 9013,
	DecompositionItemNotEnough = 9014,
	NotEnoughDiamond = 9015,
	NotEnoughMetalFresh = 9016,
	NorNoEnoughFrestMorrScore = 9017,
	FrestMorrScore = 9018,
	MorraUseRefreshCard = 9019,
	GaodaMetalNumPrice = 9020,
	InfinityNum = 9021,
	BalckShopRefreshNoNum = 9022,
}
