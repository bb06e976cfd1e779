/// <summary>
/// cfg_const_client ids of the sweep page.
/// </summary>
public enum BattleExpeditionCommonConst
{
	//购买扫荡券所需钻石
	buySaoDangJuanNeedNum = 116,
}
