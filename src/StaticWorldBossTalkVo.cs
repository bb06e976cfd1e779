//static_dat/static_world_boss_talk.static_world_boss_talk
public class StaticWorldBossTalkVo
{
    //id	id	0
    //boss\u8840\u91cf	boss_hp	1
    //boss\u53e8\u53e8\u9664	boss_talk	2
    //\u73a9\u5bb6\u53e8\u53e8\u9664	player_talk	3
	public int id;

	/// <summary>
	/// Holds one talk row. The id and boss_hp are ints, and boss_talk and player_talk are texts
	/// looked up by the numeric codes in cells 2 and 3 through GameTools.GetErrCodeText.
	/// </summary>
	public int boss_hp;

	public string boss_talk;

	public string player_talk;

	public StaticWorldBossTalkVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.boss_hp = int.Parse(arr[1]);
			this.boss_talk = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
			this.player_talk = GameTools.GetErrCodeText(int.Parse(arr[3]), new string[0]);
		}
	}
}
