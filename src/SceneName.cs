/// <summary>
/// Holds scene name strings as compile-time constants. Launch holds "PlatformScene" while
/// PlatformScene holds "Platform", so here a field name and its value differ.
/// </summary>
public class SceneName
{
	public const string Launch = "PlatformScene";

	public const string PreLoadScene = "PreLoadScene";

	public const string PlatformScene = "Platform";

	public const string MainScene = "Main";

	public const string BattleScene = "fight_LogicV2";

	public const string startPlot = "startPlot";

	public const string MorraScene = "fight_Morra_Logic";

	public const string BossScene = "BossScene_Logic";

	public const string GuildResWarScene = "guild_fight";
}
