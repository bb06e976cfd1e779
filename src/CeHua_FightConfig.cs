/// <summary>
/// Battle numbers set by the designers (策划).
/// </summary>
public static class CeHua_FightConfig
{
	//同排目标额外增加的仇恨
	public static int addThreat_CauseSameRow = 10;
}
