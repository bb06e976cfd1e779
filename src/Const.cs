/// <summary>
/// cfg_const_client ids of the soul pages.
/// </summary>
public enum Const
{
	//灵魂重构开放等级
	heroReformOpenLv = 114,
}
