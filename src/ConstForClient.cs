/// <summary>
/// cfg_const_client ids of the campaign pages.
/// </summary>
public enum ConstForClient
{
	//副本扫荡最低等级
	ectypeChallengeSaodangMinLevel = 115,
}
