/// <summary>
/// GameMain.evt event ids of the head and head frame page.
/// </summary>
public enum EventConst
{
	RECE_AvatarHead = 92001,
	RECE_HeadFrame = 92002,
	Update_HeadFrame = 92003,
}
