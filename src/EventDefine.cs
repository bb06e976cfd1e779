/// <summary>
/// GameMain.evt event ids of the campaign page.
/// </summary>
public enum EventDefine
{
	ResetEctypeAtkNum = 91001,
	Resp_SweepEctype = 91002,
}
