//Data/cfg_forces_war_win_reward
/// <summary>
/// Forces war reward for a run of wins.
/// </summary>
public class CfgWarWinVo
{
	public int id;
	public int win_count;
	public int gold;
	public int diamond;
	public int item;
	public int num;

	public CfgWarWinVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.win_count = int.Parse(arr[1]);
			this.gold = int.Parse(arr[2]);
			this.diamond = int.Parse(arr[3]);
			this.item = int.Parse(arr[4]);
			this.num = int.Parse(arr[5]);
		}
	}
}
