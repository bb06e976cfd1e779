/// <summary>
/// Scene identifiers, implicitly numbered from 0 (ReadyLinkPtScene) to 8 (Login).
/// </summary>
public enum SceneId
{
	ReadyLinkPtScene,
	MainScene,
	ReadyFightScene,
	FightScene,
	BossReadyFightScene,
	EndScene,
	LoadingScene,
	GuildReadyFightScene,
	Login
}
