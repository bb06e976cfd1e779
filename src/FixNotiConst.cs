/// <summary>
/// Messenger signal names of the battle, and the animation commands that carry no hit.
/// </summary>
public static class FixNotiConst
{
	public static string ReadyFight = "ReadyFight";
	public static string ReadyFight_startMoveCamera = "ReadyFight_startMoveCamera";
	public static string ReadyFight_finishMoveCamera = "ReadyFight_finishMoveCamera";
	public static string Fight_StartFight = "Fight_StartFight";
	public static string Fight_End = "Fight_End";
	public static string pause = "pause";
	public static string resume = "resume";
	public static string heroStartFight = "heroStartFight";
	public static string motherShipStartUseSkill = "motherShipStartUseSkill";
	//动画指令
	public static string p_music = "p_music";
	public static string tsfx = "tsfx";
	public static string zp = "zp";
}
