/// <summary>
/// Background music of each scene and battle kind (resource paths).
/// </summary>
public static class FixAudioDefine
{
	public static string path_mainScene = "Music/Bg/mainScene";
	public static string path_mainScene_V2 = "Music/Bg/mainScene_V2";
	public static string path_ectype = "Music/Bg/ectype";
	public static string path_arena = "Music/Bg/arena";
	public static string path_event = "Music/Bg/event";
	public static string path_tower = "Music/Bg/tower";
	public static string path_Military = "Music/Bg/military";
	public static string path_Boss = "Music/Bg/boss";
}
