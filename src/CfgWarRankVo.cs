//Data/cfg_forces_war_daily_reward
/// <summary>
/// Forces war daily reward of a rank level.
/// </summary>
public class CfgWarRankVo
{
	public int id;
	public int level;

	public CfgWarRankVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.level = int.Parse(arr[1]);
		}
	}
}
