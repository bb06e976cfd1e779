//Data/cfg_forces_war_score_reward
/// <summary>
/// Forces war score reward of a rank level.
/// </summary>
public class CfgWarIntegralVo
{
	public int id;
	public int level;
	public int point;
	public int reward_type;
	public int reward_type_id;
	public int reward_type_number;

	public CfgWarIntegralVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.level = int.Parse(arr[1]);
			this.point = int.Parse(arr[2]);
			this.reward_type = int.Parse(arr[3]);
			this.reward_type_id = int.Parse(arr[4]);
			this.reward_type_number = int.Parse(arr[5]);
		}
	}
}
