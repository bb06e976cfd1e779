/// <summary>
/// GameMain.evt event ids of the head and head frame page: the reply codes (request code + 2000) they handle.
/// </summary>
public enum EventConst
{
	RECE_AvatarHead = 2018,
	RECE_HeadFrame = 2013,
	Update_HeadFrame = 2015,
}
