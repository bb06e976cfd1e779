/// <summary>
/// GameMain.evt event ids of the campaign page: the reply codes (request code + 2000) they handle.
/// </summary>
public enum EventDefine
{
	ResetEctypeAtkNum = 2065,
	Resp_SweepEctype = 2063,
}
